/*
 * Names the five button types, from TYPE_INVALID (0) to CC (4). Their display names sit in a
 * static table indexed by value.
 */
using data.basictypes;

namespace data.enums
{
	public class KLPButtonTypeEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID	= 0,
			CA				= 1,
			LA				= 2,
			BA				= 3, 
			CC				= 4;

		private static readonly string[] stringRepresentation={	"Invalid","CA",
																"LA",
																"BA",
																"CC"};
		
		public KLPButtonTypeEnum():base()
		{
		}

		public KLPButtonTypeEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// CC (4) is the highest value and matches the table's last entry.
			return CC;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
