/*
 * Holds an off/on setting as 1 or 2, with 0 for an invalid value. The three display names sit at
 * matching positions of a static table.
 */
using data.basictypes;

namespace data.enums
{
	public class OffOnEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0,
			OFF							= 1,
			ON							= 2;

		/// <summary>
		/// Invalid at 0, Off at 1, On at 2.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid","Off",
																"On"};

		public OffOnEnum():base()
		{
		}

		public OffOnEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			return ON;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}  
	}
}
