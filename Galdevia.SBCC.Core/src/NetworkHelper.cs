using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// NetworkHelper
    /// </summary>
    public static class NetworkHelper
    {
        /// <summary>
        /// Determines whether internet access exists.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is internet access exists]; otherwise, <c>false</c>.
        /// </returns>
        [DllImport("wininet.dll", SetLastError = true)]
        private extern static bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);

        /// <summary>
        /// Performs the reverse DNS lookup.
        /// </summary>
        /// <param name="ipAddressOrHostname">The ip address to lookup.</param>
        /// <param name="ipAddresses">The resulting address list.</param>
        /// <returns>The resultant hostname</returns>
        public static string PerformReverseDNSLookup(string ipAddressOrHostname, out List<string> ipAddresses)
        {
            // resolve using reverse lookup
            var ipHostEntry = Dns.GetHostEntry(ipAddressOrHostname);
            ipAddresses = new List<string>();
            if (ipHostEntry.AddressList != null)
            {
                foreach (IPAddress address in ipHostEntry.AddressList)
                {
                    ipAddresses.Add(address.ToString());
                }
                
            }

            // The host name is upper-cased, so callers that compare names should compare upper
            // case or ignore case.
            return ipHostEntry.HostName.ToUpper();
        }

        public static string PerformReverseDNSLookup(string ipAddressOrHostname)
        {
            List<string> ipAddresses;
            return PerformReverseDNSLookup(ipAddressOrHostname, out ipAddresses);
        }

        /// <summary>
        /// Performs the forward DNS lookup.
        /// </summary>
        /// <param name="hostnameOrIpAddress">The hostname.</param>
        /// <returns>The resultant IP addresses</returns>
        public static List<string> PerformForwardDNSLookup(string hostnameOrIpAddress, out string hostname)
        {
            List<string> ipAddresses = new List<string>();
            // Called with an address string this still returns the address list and the
            // upper-cased host name.
            var ipHostEntry = Dns.GetHostEntry(hostnameOrIpAddress);
            if (ipHostEntry.AddressList != null)
            {
                foreach (IPAddress address in ipHostEntry.AddressList)
                {
                    ipAddresses.Add(address.ToString());
                }
            }
            hostname = ipHostEntry.HostName.ToUpper();
            return ipAddresses;
        }

        public static List<string> PerformForwardDNSLookup(string hostnameOrIpAddress)
        {
            string hostname;
            return PerformForwardDNSLookup(hostnameOrIpAddress, out hostname);
        }

        /// <summary>
        /// Determines whether [is internet access exists].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is internet access exists]; otherwise, <c>false</c>
        /// </returns>
        public static bool DoesInternetAccessExist()
        {
            int flags;
            // The connection flags are discarded; only the success result of the native call is
            // returned.
            return InternetGetConnectedState(out flags, 0);
        }

        /// <summary>
        /// The address of this machine's interface that routes to the given host, or null when the host
        /// can't be resolved or reached. A UDP socket is connected (nothing is sent) so that the system
        /// picks the route.
        /// </summary>
        public static string GetLocalIP(string hostname)
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(hostname))
                {
                    using (System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(address.AddressFamily, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp))
                    {
                        socket.Connect(new IPEndPoint(address, 9));
                        return ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// The hash of a password as it is sent to a provider instead of the password itself.
        /// </summary>
        public static string GetPasswordHash(string password)
        {
            return VerifyDataManager.HashData(password);
        }
    }
}
