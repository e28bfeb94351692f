/*
 * Lists the load states of a music source, from INVALID (0) to FAILED (4), with matching display
 * names in a static table.
 */
using data.basictypes;

namespace data.enums
{
	public class MusicSourceStatusEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			INVALID						= 0,
			WAITING						= 1,
			LOADING						= 2,
			LOADED						= 3,
			FAILED						= 4;

		/// <summary>
		/// The display text can differ from the constant name: WAITING (1) reads WaitingToLoad.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid","WaitingToLoad",
																"Loading",
																"Loaded",
																"Failed"};


		public MusicSourceStatusEnum():base()
		{
		}

		public MusicSourceStatusEnum(Cardinal value):base(value)
		{
		}
		public override int getLastValue()
		{
			return FAILED;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
