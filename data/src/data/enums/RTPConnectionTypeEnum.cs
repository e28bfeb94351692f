/*
 * Lists the RTP media connection kinds as constants from 0 to 3, with display names in a static
 * table. Three more constants, from 4 to 6, lie outside that range.
 */
using data.basictypes;

namespace data.enums
{
	public class RTPConnectionTypeEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0,
			DIRECT_MEDIA				= 1, 
			RTP_RELAY					= 2, 
			VCMS						= 3;

		// Named by the plug-in beside those above (media path kinds).
		public const int INHOUSE = 4, OFFHOUSE = 5, UNKNOWN = 6;
						
		/// <summary>
		/// There are only four entries, so values 0 to 3 have names and VCMS (3) reads VCM.
		/// INHOUSE, OFFHOUSE and UNKNOWN (4 to 6) have no entry and lie above getLastValue.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"DirectMedia",
																"RTPRelay",
																"VCM"};
		public RTPConnectionTypeEnum():base()
		{
		}

		public RTPConnectionTypeEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			return VCMS;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
