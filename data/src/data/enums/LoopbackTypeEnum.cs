/*
 * Lists the loopback kinds, four near-end and two far-end, as constants from 0 to 6. Each has a
 * display name at the matching position of a static table, and FAR_END_LINE is reported as the
 * last value.
 */
using data.basictypes;

namespace data.enums
{
	public class LoopbackTypeEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0,
			NEAR_END_PAYLOAD			= 1,
			NEAR_END_LINE				= 2,
			NEAR_END_INWARD				= 3,
			NEAR_END_OTHER				= 4,
			FAR_END_PAYLOAD				= 5, 
			FAR_END_LINE				= 6;

		/// <summary>
		/// Seven entries for values 0 to 6; for example NEAR_END_INWARD (3) reads NearEndInward.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"NearEndPayload",
																"NearEndLine",
																"NearEndInward",
																"NearEndOther",
																"FarEndPayload",
																"FarEndLine"};


		public LoopbackTypeEnum():base()
		{
		}

		public LoopbackTypeEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			return FAR_END_LINE;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
