/*
 * Holds a status of Not enabled, Up or Down as 1 to 3, with names in a static table indexed by
 * value.
 */
using data.basictypes;

namespace data.enums
{
	public class SCNStatusEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		/// <summary>
		/// No constant for 0; table position 0 reads Invalid, so UP (2) reads Up.
		/// </summary>
		public const int
			NOT_ENABLED					= 1,
			UP							= 2,
			DOWN						= 3;

		private static readonly string[] stringRepresentation={	"Invalid",
																"NotEnabled",
																"Up",
																"Down"};


		public SCNStatusEnum():base()
		{
		}

		public SCNStatusEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			return DOWN;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
