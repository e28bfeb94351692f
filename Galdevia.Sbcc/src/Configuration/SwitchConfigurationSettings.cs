using System;
using System.Net;

namespace Galdevia.Sbcc.Configuration
{
    /// <summary>
    /// Wraps System.Version. The release number is stored as Build, and Revision stays undefined.
    /// </summary>
    public class SwitchVersion
    {

        /// <summary>
        /// Default value for major number of version. Used in case when version number
        /// is not specified or doesn't exist in config file.
        /// </summary>
        public const int DefaultMajorVersion = 6;

        /// <summary>
        /// Default value for minor version number. Used in case when minor version number
        /// is not specified or doesn't exist in config file.
        /// </summary>
        public const int DefaultMinorVersion = 0;

        /// <summary>
        /// Default value for release number. Used in case when release number
        /// is not specified or doesn't exist in config file.
        /// </summary>
        public const int DefaultReleaseVersion = 0;



        System.Version _switchVersion;

        /// <summary>
        /// Major version number, like, 6 in 6.0.4 
        /// </summary>
        public int MajorVersion
        {
            get { return _switchVersion.Major; } 
        }

        /// <summary>
        /// Minor version number, like, 0 in 6.0.4
        /// </summary>
        public int MinorVersion
        {
            get { return _switchVersion.Minor; }
        }

        /// <summary>
        /// Release number, like, 4 in 6.0.4
        /// </summary>
        public int ReleaseVersion
        {
            get { return _switchVersion.Build; }
        }



        /// <summary>
        /// Gives version 6.0.0.
        /// </summary>
        public SwitchVersion()
            : this(DefaultMajorVersion, DefaultMinorVersion, DefaultReleaseVersion)
        {
        }

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="majorVersion">Major version number.</param>
        /// <param name="minorVersion">Minor version number.</param>
        /// <param name="releaseVersion">Release version number.</param>
        public SwitchVersion(int majorVersion, int minorVersion, int releaseVersion)
        {
            // System.Version throws ArgumentOutOfRangeException for any negative part.
            _switchVersion = new System.Version(majorVersion, minorVersion, releaseVersion);
        }
    }

    /// <summary>
    /// The values are const, so they are compiled into calling assemblies. Changing one requires
    /// rebuilding those callers too.
    /// </summary>
    public class DefaultSwitch
    {
        public const string DefaultIP = "192.168.42.1";
        public const int DefaultPort = 50804;
        public const string DefaultUserName = "Administrator";
        public const string DefaultPassword = "Administrator";
        public const string DefaultSwitchType = "IPOffice";
        public const string DefaultSwitchName = "IPOffice";

        private IPAddress _ip;
        private int _port;
        private String _username;
        private String _password;
        private String _switchType;
        private String _switchname;

        /// <summary>
        /// Gets the switch IP address
        /// </summary>
        public IPAddress IP
        {
            get { return _ip; }
        }

        /// <summary>
        /// Gets the port
        /// </summary>
        public int Port
        {
            get { return _port; }
        }

        /// <summary>
        /// The username to use when accessing the switch
        /// </summary>
        public String UserName
        {
            get { return _username; }
        }

        /// <summary>
        /// The password to use when accessing the switch
        /// </summary>
        public String Password
        {
            get { return _password; }
        }

        /// <summary>
        /// Name of the switch.
        /// </summary>
        public String SwitchName
        {
            get { return _switchname; }
        }

        /// <summary>
        /// Gets a value indicating type of switch
        /// </summary>
        public string SwitchType
        {
            get { return _switchType; }
        }

        public DefaultSwitch()
            : this(DefaultIP, DefaultSwitchName, DefaultPort, DefaultSwitchType, DefaultUserName, DefaultPassword)
        {
        }

        /// <summary>
        /// The order is ip, name, port, type, which does not follow the field order.
        /// IPAddress.Parse throws FormatException for text that is not an address and
        /// ArgumentNullException for null.
        /// </summary>
        public DefaultSwitch(string ip, string name, int port, string type, string username, string password)
        {
            _ip = IPAddress.Parse(ip);
            _port = port;
            _switchType = type;
            _username = username;
            _password = password;
            _switchname = name;
        }
    }
}
