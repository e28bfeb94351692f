/*
 * Plain data holder pairing a host's name and IP with a switch's IP and numeric identifier; it has
 * no behavior or validation.
 */
using System;

namespace Galdevia.Sbcc.Database
{
    public class DAInfo
    {
        public String HostName;
        public String HostIP;
        public String SwitchIP;
        public int SwitchIdentifier;
    }
}
