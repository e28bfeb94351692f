/*
 * Describes a signed-in user on top of the LoginBase credentials: id, contact details, role
 * assignments, session and timeout. CSR extends it with switch and extension details.
 */
using System;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
	/// <summary>
	/// Summary description for UserBase.
	/// </summary>
	public class UserBase : LoginBase
	{
		# region Private variables
		int		userId;
		string	email;
		/// <summary>
		/// Five role-related values are kept side by side: the assigned role, the licensed role, a
		/// denied role with its license string, and the current role. The class itself does not
		/// relate them to each other.
		/// </summary>
		UserRole userRole;
		UserRole licensedUserRole;
		UserRole deniedRole;
		string	deniedRoleLicenses;
		UserRole currentRole;
		/// <summary>
		/// sessionId and timeOut are set by callers, and nothing in this class expires a session.
		/// </summary>
		string	sessionId;
		DateTime	timeOut;
		string		fullName;
		# endregion Private variables

		# region Properties
		public int UserId
		{
			set{userId = value;}
			get{return userId;}
		}

		public string Email
		{
			set{email = value;}
			get{return email;}
		}

		public UserRole UserRole
		{
			set{userRole = value;}
			get{return userRole;}
		}

		public UserRole LicensedUserRole
		{
			set{licensedUserRole = value;}
			get{return licensedUserRole;}
		}

		public UserRole DeniedRole
		{
			set{deniedRole = value;}
			get{return deniedRole;}
		}

		public string DeniedRoleLicenses
		{
			set{deniedRoleLicenses = value;}
			get{return deniedRoleLicenses;}
		}

		public UserRole CurrentRole
		{
			set{currentRole = value;}
			get{return currentRole;}
		}

		public string SessionId
		{
			set{sessionId = value;}
			get{return sessionId;}
		}

		public DateTime TimeOut
		{
			set{timeOut = value;}
			get{return timeOut;}
		}

		public string FullName
		{
			set{fullName = value;}
			get{return fullName;}
		}
		# endregion Properties
	}

	/// <summary>
	/// A UserBase with a switch id, create and destroy dates and an extension added; like its base,
	/// it only stores values.
	/// </summary>
	public class CSR : UserBase
	{
		# region Private variables
		private	int			csrSwitchId;
		private DateTime	createDate;
		private DateTime	destroyDate;
		private	string		extension;
		# endregion Private variables

		# region Properties
		public int CsrSwitchId
		{
			set{csrSwitchId = value;}
			get{return csrSwitchId;}
		}

		public DateTime CreateDate
		{
			set{createDate = value;}
			get{return createDate;}
		}

		public DateTime DestroyDate
		{
			set{destroyDate = value;}
			get{return destroyDate;}
		}

		public string Extension
		{
			set{extension = value;}
			get{return extension;}
		}
		#endregion Properties

	}
}
