/*
 * Typed SSIEnum for a subscription state, either SUBSCRIBED (1) or UNSUBSCRIBED (2), with 0 as
 * invalid.
 */
namespace data.enums
{
	public class SubscriptionStateEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int SUBSCRIBED = 1;
		public const int TYPE_INVALID = 0;
		public const int UNSUBSCRIBED = 2;
		private static readonly string[] stringRepresentation;

		static SubscriptionStateEnum()
		{
			// Three names for values 0 to 2, built once before the class is first used;
			// UNSUBSCRIBED, the top value, lands at index 2.
			int count = 3;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "Subscribed";
			names[2] = "Unsubscribed";
			stringRepresentation = names;
		}

		public SubscriptionStateEnum()
		{
		}

		public SubscriptionStateEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return UNSUBSCRIBED;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
