/*
 * Lists the PM types Lite, Pro and IP as 1 to 3, with 0 invalid. The names sit in a static table
 * indexed by value.
 */
using data.basictypes;

namespace data.enums
{
	public class PMTypeEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0,
			LITE						= 1,
			PRO							= 2,
			IP							= 3;

		private static readonly string[] stringRepresentation={	"Invalid",
																"Lite",
																"Pro",
																"IP"};

		public PMTypeEnum():base()
		{
		}

		public PMTypeEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			// IP (3) is the highest value and the table's last entry.
			return IP;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

	}
}
