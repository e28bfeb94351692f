using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using Galdevia.SBCC.Diagnostics;

namespace SBCCMaintTasks
{
    /// <summary>
    /// Restarts the web server service and its running dependent services on every host that serves
    /// this system, one host at a time.
    /// </summary>
    static class ResetIIS
    {
        #region Constants

        /// <summary>
        /// constants for Reset IIS method
        /// </summary>
        const string SERVICE_NAME_2003 = "IISADMIN";
        const string SERVICE_NAME_2008 = "W3SVC";

        /// <summary>
        /// Constants for getting the server hosted names
        /// </summary>
        const string LOCAL_HOSTNAME = "LOCALHOST";
        const string LOCAL_IP = "127.0.0.1";

        /// <summary>
        /// Constants for service start/stop retries
        /// </summary>
        const int SERVICE_START_STOP_RETRIES = 5;
        /// <summary>
        /// Five attempts 30 s apart give up to two minutes of waiting before the last error is
        /// rethrown.
        /// </summary>
        const int SERVICE_START_STOP_RETRY_DELAY_MS = 30000;
        #endregion

        /// <summary>
        /// Resets IIS
        /// </summary>
        internal static void Reset()
        {
            try
            {
                // An IIS service can be hosted in one of 4 places depending on deployment path options
                // These are: all in one server
                //            services on one server, GUI on another
                //            services and GUI on separate servers
                //            each service on different server
                // In all deployment cases the services and GUI are configured in the configuration file
                // therefore we pull the service and GUI hostnames from the configuration file and
                // build a list of the servers that need to be reset

                SingleInstanceStringList hostNamesToReset = GetServerHosts();

                // loop through each server that needs to be reset
                foreach (string hostName in hostNamesToReset)
                {
                    // A failure on one host is logged and rethrown, so later hosts are not reset.
                    // The two-minute wait in finally still runs before the exception leaves.
                    try
                    {
                        OperatingSystem os = Environment.OSVersion;

                        // different Windows OS use different services so choose correct one
                        if (os.Platform == PlatformID.Win32NT)
                        {
                            // The version is read from this machine, and the chosen service name
                            // is used for every host. Major version 6 or later selects W3SVC;
                            // earlier versions select IISADMIN.
                            if (os.Version.Major >= 6)
                            {
                                RestartServiceAndDependentServices(hostName, SERVICE_NAME_2008);
                            }
                            else
                            {
                                RestartServiceAndDependentServices(hostName, SERVICE_NAME_2003);
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Invalid Win32 platform encountered");
                        }
                    }
                    catch (Exception e)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                        Program.WriteEventLogEntry("ResetIIS task failed for hostname: " + hostName + ", Exception: " + e.ToString(), EventLogEntryType.Error);
                        throw;
                    }
                    finally
                    {
                        // wait until following resets
                        Thread.Sleep((int) m_postResetWait.TotalMilliseconds);
                    }
                }
            }
            catch (Exception e)
            {
                // Logged a second time at task level before rethrowing, so Program reports a
                // failure.
                Program.WriteEventLogEntry("ResetIIS task failed, Exception: " + e.ToString(), EventLogEntryType.Error);
                throw;
            }
        }

        #region Private Methods

        /// <summary>
        /// Restarts  IIS service as well as all its dependencies
        /// </summary>
        /// <param name="machineName">Hostname of the IIS being reset</param>
        /// <param name="serviceName">Name of service being reset</param>
        private static void RestartServiceAndDependentServices(string machineName, string serviceName)
        {
            using (ServiceController controller = new ServiceController(serviceName, machineName))
            {
                // first, restart those dependent services that are running
                List<string> dependentServices = new List<string>();
                // Collects only running or paused dependents, each listed before its own
                // dependents. Services already stopped are left stopped.
                AddDependentServices(dependentServices, controller);

                foreach (string serviceControllerName in dependentServices)
                {
                    using (ServiceController dependentController = new ServiceController(serviceControllerName, machineName))
                    {
                        // A new controller is built for each name, so its status is read fresh. A
                        // dependent already stopped by an earlier stop is skipped.
                        if ((dependentController.Status == ServiceControllerStatus.Running) ||
                            (dependentController.Status == ServiceControllerStatus.Paused))
                        {
                            Stop(dependentController);
                            // WaitForStatus throws a timeout exception if the service is not
                            // stopped within five minutes.
                            dependentController.WaitForStatus(ServiceControllerStatus.Stopped, m_restartServiceTimeout);
                        }

                        dependentController.Close();
                    }
                }

                // ensure  service is stopped
                if ((controller.Status == ServiceControllerStatus.Running) ||
                    (controller.Status == ServiceControllerStatus.Paused))
                {
                    Stop(controller);
                    controller.WaitForStatus(ServiceControllerStatus.Stopped, m_restartServiceTimeout);
                }

                // Refreshes cached properties after the stop so the start works from the current
                // state.
                controller.Refresh();
                Start(controller);
                controller.WaitForStatus(ServiceControllerStatus.Running, m_restartServiceTimeout);

                // start all dependent services
                foreach (string serviceControllerName in dependentServices)
                {
                    using (ServiceController dependentController = new ServiceController(serviceControllerName, machineName))
                    {
                        // Start this one if it was NOT running
                        if (dependentController.Status != ServiceControllerStatus.Running && dependentController.Status != ServiceControllerStatus.Paused)
                        {
                            Start(dependentController);
                            dependentController.WaitForStatus(ServiceControllerStatus.Running, m_restartServiceTimeout);
                        }

                        dependentController.Close();
                    }
                }

                controller.Close();
            }
        }

        /// <summary>
        /// Retrieves the host names of the machines upon which the IIS is (or Management and Historical web services, if any) 
        /// </summary>
        /// <returns>Collection of hostnames</returns>
        private static SingleInstanceStringList GetServerHosts()
        {
            SingleInstanceStringList serverHostNames = new SingleInstanceStringList();

            // The maintenance tasks run on the machine where the IIS is, therefore 1st add the local machine name to the list
            serverHostNames.AddIfNotExists(Environment.MachineName);

            // parse the management service address to extract the host name
            if (ConfigurationManager.AppSettings["ManagementWebServiceAddress"] != null)
            {
                // The Uri constructor throws on a relative or malformed address, which fails the
                // task before any host is reset.
                Uri managementServiceAddress = new Uri(ConfigurationManager.AppSettings["ManagementWebServiceAddress"], UriKind.Absolute);
                string managementServiceHostName = managementServiceAddress.Host;
                if (!managementServiceHostName.ToUpper().Equals(LOCAL_HOSTNAME) && !managementServiceHostName.Equals(LOCAL_IP))
                {
                    serverHostNames.AddIfNotExists(managementServiceAddress.Host.ToUpper());
                }
            }
            else
            {
                Program.WriteEventLogEntry("ResetIIS task could not locate Management Service URL", EventLogEntryType.Warning);
            }

            // parse the historical reporting service address to extract the host name
            if (ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"] != null)
            {
                Uri historicalWebServiceAddress = new Uri(ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"], UriKind.Absolute);
                string historicalWebServiceHostName = historicalWebServiceAddress.Host;
                if (!historicalWebServiceHostName.ToUpper().Equals(LOCAL_HOSTNAME) && !historicalWebServiceHostName.Equals(LOCAL_IP))
                {
                    serverHostNames.AddIfNotExists(historicalWebServiceAddress.Host.ToUpper());
                }
            }
            else
            {
                Program.WriteEventLogEntry("ResetIIS task could not locate Historical Reporting Service URL", EventLogEntryType.Warning);
            }

            return serverHostNames;
        }

        /// <summary>
        /// Adds dependent services to list
        /// </summary>
        /// <param name="serviceNames">list of dependent services</param>
        /// <param name="controller">current service controller</param>
        private static void AddDependentServices(ICollection<string> serviceNames, ServiceController controller)
        {
            // Check each service to see if the specified service controller 
            // is one of its dependent services and then recurse on those dependent services

            if (controller.DependentServices != null)
            {
                foreach (ServiceController dependController in controller.DependentServices)
                {
                    // Only branches below running or paused services are walked. A service
                    // reachable through two parents is listed twice, and the status checks skip
                    // the repeat.
                    if ((dependController.Status == ServiceControllerStatus.Running) ||
                        (dependController.Status == ServiceControllerStatus.Paused))
                    {
                        serviceNames.Add(dependController.ServiceName);
                        AddDependentServices(serviceNames, dependController);
                    }
                }
            }
        }

        /// <summary>
        /// Method to start a given service controller
        /// - includes retry logic
        /// </summary>
        /// <param name="controller">service controller</param>
        private static void Start(ServiceController controller)
        {
            // Allows five attempts 30 s apart; the exception from the last attempt is rethrown.
            int retries = SERVICE_START_STOP_RETRIES;

            while (retries > 0)
            {
                try
                {
                    controller.Start();
                    retries = 0;
                }
                catch (Exception e)
                {
                    retries--;
                    if (retries > 0)
                    {
                        Thread.Sleep(SERVICE_START_STOP_RETRY_DELAY_MS);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Method to stop a given service controller
        /// - includes retry logic
        /// </summary>
        /// <param name="controller">service controller</param>
        private static void Stop(ServiceController controller)
        {
            // Allows five attempts 30 s apart; the exception from the last attempt is rethrown.
            int retries = SERVICE_START_STOP_RETRIES;

            while (retries > 0)
            {
                try
                {
                    controller.Stop();
                    retries = 0;
                }
                catch (Exception e)
                {
                    retries--;
                    if (retries > 0)
                    {
                        Thread.Sleep(SERVICE_START_STOP_RETRY_DELAY_MS);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Private Sub Classes

        /// <summary>
        /// private sub class for building distinct string array
        /// interanlly containing only non-duplicated uppercase
        /// but will store any value as uppercase.
        /// </summary>
        private class SingleInstanceStringList : List<string>
        {
            /// <summary>
            /// Values are stored upper-cased, so "web01" and "WEB01" count as one entry; Contains
            /// then compares exactly.
            /// </summary>
            internal void AddIfNotExists(string newValue)
            {
                string upperCaseValue = newValue.ToUpper();
                if (!Contains(upperCaseValue))
                {
                    Add(upperCaseValue);
                }
            }
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// Maximum wait for each service to reach a stopped or running state.
        /// </summary>
        private static readonly TimeSpan m_restartServiceTimeout = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Applied after every host, including the last one and any that failed.
        /// </summary>
        private static readonly TimeSpan m_postResetWait = TimeSpan.FromMinutes(2);
        #endregion
    }
}
