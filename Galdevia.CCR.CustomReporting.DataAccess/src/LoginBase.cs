/*
 * Carries a user's login name, password and login expiry, and is the base of UserBase.
 */
#region Using Directives

using System;
using System.Xml.Serialization;
using System.Security;
#endregion Using Directives

namespace Galdevia.CCR.CustomReporting.DataAccess
{
	/// <summary>
	/// Summary description for LoginBase.
	/// </summary>
	public class LoginBase
	{
		# region Private variables
		private	string			username;
		private	string			password;
		/// <summary>
		/// XmlIgnore, here and on its property, keeps the SecureString copy out of XML
		/// serialization, while the plain Password string is still serialized.
		/// </summary>
		[NonSerialized]
        [XmlIgnore()]
		private	SecureString	securePassword;
		private	DateTime		loginTTL;
		# endregion Private variables

		# region Properties

		public string Username
		{
			set{username = value;}
			get{return username;}
		}

		public string Password
		{
			set{password = value;}
			get{return password;}
		}

		// SecurePassword contains the password value 
		// in Secure String format
		[XmlIgnore]
		public SecureString SecurePassword
		{
			set{securePassword = value;}
			get{return securePassword;}
		}

		public DateTime LoginTTL
		{
			set{loginTTL = value;}
			get{return loginTTL;}
		}
		# endregion
	}
}
