/*
 * Typed SSIEnum for whether a SIP registration is in place, with values 0 to 2, each named at the
 * array index equal to its value.
 */
namespace data.enums
{
	public class SIPRegistrationStatusEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int INVALID = 0;
		public const int REGISTERED = 1;
		public const int NOT_REGISTERED = 2;

		public SIPRegistrationStatusEnum()
		{
		}

		public SIPRegistrationStatusEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return NOT_REGISTERED;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		private static readonly string[] stringRepresentation = {"Invalid", "Registered", "NotRegistered"};
	}
}
