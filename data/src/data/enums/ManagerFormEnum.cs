/*
 * Lists the manager forms as consecutive integers from TYPE_INVALID (0) to E911 (23). A static
 * table gives one display name per value. The overrides report E911 as the last value and hand out
 * that table.
 */
using data.basictypes;

namespace data.enums
{
	public class ManagerFormEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;
		// ManagerFormEnum enumeration class list the forms of the FragManagers.
		// The values dont mean anything in isolation, all that matters is that they are
		// distinct from each other and myInvalidFormId
		
		public const int
			TYPE_INVALID		= 0,
			SYSTEM				= 1,
			LINE				= 2,
			EXTENSION			= 3,
			USER				= 4,
			HUNT_GROUP			= 5,
			SHORT_CODE			= 6,
			SERVICE				= 7,
			RAS					= 8,
			INCOMING_CALL_ROUTE	= 9,
			WAN_PORT			= 10,
			DIRECTORY			= 11,
			TIME_PROFILE		= 12,
			FIREWALL			= 13,
			IP_ROUTE			= 14,
			ARS					= 15,
			LICENSE				= 16,
			ACCT_CODE			= 17,
			WIRELESS			= 18,
			USER_RIGHTS			= 19,
			LOGICAL_LAN			= 20,
			TUNNEL				= 21,			
			AUTO_ATT			= 22,			
			E911				= 23;			
		
		/// <summary>
		/// There are 24 entries, one per value from 0 to 23, and position n names value n, so
		/// WAN_PORT (10) reads WANPort. Adding a form takes a new constant, a name at the same
		/// position here, and getLastValue moved if the new value is the highest.
		/// </summary>
		private static readonly string[] stringRepresentation={"Invalid",
															"System",
															"Line",
															"Extension",
															"User",
															"HuntGroup",
															"ShortCode",
															"Service",
															"RAS",
															"IncomingCallRoute",
															"WANPort",
															"Directory",
															"TimeProfile",
															"Firewall",
															"IPRoute",
															"ARS",
															"License",
															"AcctCode",
															"Wireless",
															"UserRights",
															"LogicalLAN",
															"Tunnel",
															"AutoAtt" ,
															"E911"};
		public ManagerFormEnum():base()
		{
		}

		public ManagerFormEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			// E911 (23) is the highest form value and the last table entry.
			return E911;
		}
	
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
