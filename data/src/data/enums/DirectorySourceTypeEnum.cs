/*
 * Typed SSIEnum for where directory entries come from, with values 0 to 4 and a name for each at
 * the matching array index.
 */
namespace data.enums
{
	public class DirectorySourceTypeEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int LOCAL_DIRECTORY = 1;
		public const int LDAP = 2;
		public const int HTTP = 3;
		public const int TOTAL = 4;

		public DirectorySourceTypeEnum()
		{
		}

		public DirectorySourceTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		/// <summary>
		/// TOTAL (4) is treated as a real value here: it is the top value returned and has its own
		/// name, "Total".
		/// </summary>
		public override int getLastValue()
		{
			return TOTAL;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		private static readonly string[] stringRepresentation = {"Invalid", "LocalDirectory", "LDAP", "HTTP", "Total"};
	}

}
