/*
 * Lists the origins of an IP route as constants from 0 to 5. A static table gives each a display
 * name at the same position.
 */
using data.basictypes;

namespace data.enums
{
	public class RouteTypeEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0,
			DIRECTLY_ATTACHED			= 1, 
			STATIC						= 2, 
			DHCP_RAS					= 3, 
			RIP_LEARNT					= 4, 
			IP_SEC_TUNNEL				= 5; 
				
		/// <summary>
		/// Six entries; for example RIP_LEARNT (4) reads RIPLearnt and DHCP_RAS (3) reads DHCPras.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"DirectlyAttached",
																"Static",
																"DHCPras",
																"RIPLearnt",
																"IPSecTunnel"};
		public RouteTypeEnum():base()
		{
		}

		public RouteTypeEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			return IP_SEC_TUNNEL;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}		
	}
}
