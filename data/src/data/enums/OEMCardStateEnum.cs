/*
 * Typed SSIEnum for an OEM card's presence and activity, with values 0 to 3 where INACTIVE is the
 * highest; each value is named at its own array index.
 */
namespace data.enums
{
	public class OEMCardStateEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int NOT_PRESENT = 1;
		public const int ACTIVE = 2;
		public const int INACTIVE = 3;

		public OEMCardStateEnum()
		{
		}

		public OEMCardStateEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return INACTIVE;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		private static readonly string[] stringRepresentation = {"Invalid", "NotPresent", "Active", "Inactive"};
	}
}
