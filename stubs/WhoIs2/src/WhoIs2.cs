// Stand-in for the outside PBX discovery library WhoIs2: asks one PBX address over UDP who it is and
// returns what it answers. Port from appSettings "WhoIs2Port" (default 50794); the PBX stand-in
// (stubs/PbxStandIn) answers on it.
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Galdevia.IPOffice.WhoIs2.Model;

namespace Galdevia.IPOffice.WhoIs2
{
    public static class WhoIs2
    {
        /// <summary>
        /// Sends a discovery query to the address and parses the reply, a line of key="value"
        /// pairs (name, version, mac). Null when nothing answers within two seconds.
        /// </summary>
        public static LocatedIPOffice GetIPOHostDetails(IPAddress address)
        {
            int port;
            if (!int.TryParse(ConfigurationManager.AppSettings["WhoIs2Port"], out port))
            {
                port = 50794;
            }
            using (UdpClient client = new UdpClient(address.AddressFamily))
            {
                client.Client.ReceiveTimeout = 2000;
                byte[] query = Encoding.ASCII.GetBytes("WHOIS");
                try
                {
                    client.Send(query, query.Length, new IPEndPoint(address, port));
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    string raw = Encoding.ASCII.GetString(client.Receive(ref from)).Trim();
                    return LocatedIPOffice.Parse(from.Address, raw);
                }
                catch (SocketException)
                {
                    return null;
                }
            }
        }
    }
}
