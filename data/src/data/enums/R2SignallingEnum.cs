/*
 * Lists the R2 line signalling modes as constants from LOOPSTART (1) to DOD (10). Each has a
 * display name at the matching position of a static table.
 */
using data.basictypes;

namespace data.enums
{
	public class R2SignallingEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		/// <summary>
		/// There is no constant for 0; the table keeps Invalid there so each value still lines up,
		/// e.g. TIE_WINK (6) reads TieWink.
		/// </summary>
		public const int
			LOOPSTART		= 1,
			DID				= 2,
			DIOD			= 3,
			TIE_IMMED		= 4,
			TIE_AUTO		= 5,
			TIE_WINK		= 6,
			TIE_DELAY		= 7,
			WAN				= 8,
			OUT_OF_SERVICE	= 9,
			DOD				= 10;

		private static readonly string[] stringRepresentation={	"Invalid",
																"Loopstart",
																"DID",
																"DIOD",
																"TieImmed",
																"TieAuto",
																"TieWink",
																"TieDelay",
																"WAN",
																"OutOfService",
																"DOD"};

		public R2SignallingEnum():base()
		{
		}

		public R2SignallingEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{	
			// DOD (10) is the highest value and the last table entry.
			return DOD;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
