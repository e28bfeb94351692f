/*
 * Resolves host names to IPv4 addresses and returns them as one string. The two parameterless
 * helpers resolve the local host name through ReturnIPAddress, one keeping only its first IPv4
 * address and one keeping all of them. ReturnIPAddress does the lookup for each supplied name and
 * joins the results with ";", optionally prefixing each address with its name.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// A helper class used to resolve the IPv4 addresses of hosts.
    /// </summary>
    public class DNSHelper
    {
        /// <summary>
        /// extract the first ip address of this computer
        /// </summary>
        /// <returns>The first IPv4 address of this computer</returns>
        public static string ReturnCurrentIPAddress()
        {
            // With singleip set, only the first IPv4 address of the host name is returned, or an
            // empty string if it has none.
            return ReturnIPAddress(null, false, true);
        }

        /// <summary>
        /// extract the ip addresses of this computer
        /// </summary>
        /// <returns>IP addresses seperated by ;</returns>
        public static string ReturnCurrentIPAddresses()
        {
            // All IPv4 addresses of this computer, e.g. two addresses give "ip1;ip2".
            return ReturnIPAddress(null, false, false);
        }

        /// <summary>
        /// Resolve the IPv4 addresses of the supplied names
        /// </summary>
        /// <param name="args">String array containing names</param>
        public static string ReturnIPAddress(string[] args, bool includenames, bool singleip)
        {
            string[] Names = null;
            // A null or empty args array falls back to the local host name, so both cases resolve
            // this computer.
            if (args == null)
            {
                Names = new string[1];
                Names[0] = Dns.GetHostName();
            }
            else
            {
                if (args.Length == 0)
                {
                    Names = new string[1];
                    Names[0] = System.Net.Dns.GetHostName();
                }
                else
                {
                    Names = new string[args.Length];
                    args.CopyTo(Names, 0);
                }
            }
            StringBuilder returnValue = new StringBuilder();
            foreach (string Name in Names)
            {
                // Null or empty names are skipped rather than looked up.
                if (!string.IsNullOrEmpty(Name))
                {

                    // Lookup failures from Dns.GetHostEntry are not caught, so one bad name ends
                    // the whole call with an exception.
                    IPHostEntry hostEntry = Dns.GetHostEntry(Name);
                    IPAddress[] IPAddresses = hostEntry.AddressList;
                    // Counts IPv4 addresses only and restarts at zero for each name, so singleip
                    // keeps the first IPv4 address of every name, not just of the whole result.
                    int currentIPAddressIndex = 0;
                    foreach (IPAddress IPAdd in IPAddresses)
                    {
                        // IPv6 and other address families are skipped and do not advance the
                        // counter.
                        if (IPAdd.AddressFamily == AddressFamily.InterNetwork)
                        {
                            Boolean writeIPAddress = true;
                            if (singleip)
                            {
                                if (currentIPAddressIndex != 0)
                                {
                                    writeIPAddress = false;
                                }
                            }
                            if (writeIPAddress)
                            {
                                String ipv4Address = IPAdd.ToString();
                                // ";" is written only before entries after the first, so the
                                // string never starts or ends with one. For example, names a (ip1,
                                // ip2) and b (ip3) with includenames give "a - ip1;a - ip2;b -
                                // ip3", or "a - ip1;b - ip3" with singleip.
                                if (returnValue.Length == 0)
                                {
                                    if (includenames)
                                    {
                                        returnValue.Append(Name);
                                        returnValue.Append(" - ");
                                        returnValue.Append(ipv4Address);

                                    }
                                    else
                                    {
                                        returnValue.Append(ipv4Address);
                                    }
                                }
                                else
                                {
                                    if (includenames)
                                    {
                                        returnValue.Append(";");
                                        returnValue.Append(Name);
                                        returnValue.Append(" - ");
                                        returnValue.Append(ipv4Address);
                                    }
                                    else
                                    {
                                        returnValue.Append(";");
                                        returnValue.Append(ipv4Address);
                                    }
                                }
                            }

                            currentIPAddressIndex++;                            
                        }
                    }
                }
            }

            // Empty when no name produced an IPv4 address.
            return returnValue.ToString();
        }
    }
}
