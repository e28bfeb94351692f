using System.Security;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Microsoft.Win32;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Core
{
	/// <summary>
	/// Default settings used for connecting to the CSTA server
	/// </summary>
	public static class CSTADefaults
	{
        /// <summary>
        /// Default port number
        /// </summary>
        public const int PortNumber = 8080;

        /// <summary>
        /// Username password encrypted
        /// </summary>
        public readonly static SecureString PasswordEncrypted = SecurityCommon.CreateSecureString("");
        /// <summary>
        /// Username
        /// </summary>
        public const string Username = "Manager";
	}
}
