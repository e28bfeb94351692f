/*
 * Lists the non-call states of an appearance as constants from 0 to 4. Their display names are in
 * camel case, at the position equal to each value.
 */
using data.basictypes;

namespace data.enums
{
	public class NonCallStateEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0,
			APPEARANCE_NON_OPERATIONAL	= 1,
			IN_USE_ELSEWHERE			= 2,
			ON_HOLD_ELSEWHERE			= 3,
			IN_USE_INACCESSIBLE			= 4;
		
		/// <summary>
		/// Five entries; for example ON_HOLD_ELSEWHERE (3) reads onHoldElsewhere.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"appearanceNonOperational",
																"inUseElsewhere",
																"onHoldElsewhere",
																"inUseInaccessible"};

		public NonCallStateEnum():base()
		{
		}

		public NonCallStateEnum(Cardinal value):base(value)
		{
		}
	
		public override int getLastValue()
		{
			return IN_USE_INACCESSIBLE;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}		
	}
}
