// Stand-in for the outside PBX discovery library WhoIs2: one PBX found by a discovery query.
using System;
using System.Net;

namespace Galdevia.IPOffice.WhoIs2.Model
{
    public class LocatedIPOffice
    {
        public IPAddress Address;
        public string Name = string.Empty;
        public string Version = string.Empty;
        /// <summary>The reply as received: key="value" pairs separated by spaces.</summary>
        public string Raw = string.Empty;
        public DateTime LastDiscoveryTime;

        public static LocatedIPOffice Parse(IPAddress address, string raw)
        {
            LocatedIPOffice ipo = new LocatedIPOffice();
            ipo.Address = address;
            ipo.Raw = raw;
            foreach (string pair in raw.Split(' '))
            {
                string[] kv = pair.Split('=');
                if (kv.Length != 2) continue;
                string value = kv[1].Replace("\"", "");
                if (kv[0].Equals("name", StringComparison.OrdinalIgnoreCase)) ipo.Name = value;
                else if (kv[0].Equals("version", StringComparison.OrdinalIgnoreCase)) ipo.Version = value;
            }
            return ipo;
        }
    }
}
