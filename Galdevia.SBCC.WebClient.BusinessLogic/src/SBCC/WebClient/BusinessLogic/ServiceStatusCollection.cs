using System.Collections.Generic;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// A list of service states with lookups by host and by localized display name; both lookups
    /// return null when nothing matches.
    /// </summary>
    public class ServiceStatusCollection : List<ServiceStatusManager.ServiceStatus>
    {
        public ServiceStatusCollection()
        {
        }

        public ServiceStatusCollection(IEnumerable<ServiceStatusManager.ServiceStatus> status)
        {
            this.AddRange(status);
        }

        #region methods

        /// <summary>
        /// Returns the service state specified by instance.
        /// </summary>
        /// <param name="ipAddressOrHostname">ip address or hostname of the managed service</param>
        public ServiceStatusManager.ServiceStatus FindByInstance(string ipAddressOrHostname)
        {
            // The match is exact and case-sensitive, so an IP address never matches the host name
            // of the same machine.
            return Find(service => service.Instance.Equals(ipAddressOrHostname));
        }

        /// <summary>
        /// Returns the service state specified by service name.
        /// </summary>
        /// <param name="serviceName">the actual display name of the managed service</param>
        public ServiceStatusManager.ServiceStatus FindByName(string serviceName)
        {
            return Find(
                service =>
                    {
                        // The display name comes from the resource "SERVICE_" followed by the enum
                        // member name, so it depends on the current culture.
                        string serviceNameString = System.Enum.GetName(typeof (SystemServiceType), service.Service);
                        serviceNameString = LocalizationHelper.GetStringResource("SERVICE_" + serviceNameString);
                        return serviceNameString.Equals(serviceName);
                    }
                );
        }
        #endregion
    }
}
