namespace data.enums
{
	/// <summary>
	/// Time server alarm codes: 1 for DNS failure, 2 for no response, and 0 for invalid.
	/// </summary>
	public class TimeServerAlarmTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_INVALID_HOSTNAME_ALARM = 4;
		public const int ID_NO_RESPONSE_ALARM = 5;

		public const int DNS_RESOLUTION_FAILURE = 1;
		public const int NO_RESPONSE = 2;
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		private static readonly string[] stringRepresentation;

		static TimeServerAlarmTypeEnum()
		{
			// Size 3 is NO_RESPONSE (2) plus one.
			int count = 3;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "DNSResolutionFailure";
			names[2] = "NoResponse";
			stringRepresentation = names;
		}

		public TimeServerAlarmTypeEnum()
		{
		}

		public TimeServerAlarmTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			// NO_RESPONSE is highest. New alarm codes must be appended above it.
			return NO_RESPONSE;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
