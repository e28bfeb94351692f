/*
 * Typed SSIEnum for where the system time is taken from, with values 0 to 4 named at matching
 * indices by a table that the static constructor builds.
 */
namespace data.enums
{
	public class TimeSourceEnum : SSIEnum
	{
		public const int LOCAL = 1;
		public const int NTPD = 4;
		private const long serialVersionUID = 1L;
		public const int SNTP = 3;
		public const int TYPE_INVALID = 0;
		public const int VOICEMAILPRO = 2;
		private static readonly string[] stringRepresentation;

		static TimeSourceEnum()
		{
			int count = 5;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "Local";
			names[2] = "VoiceMailPro";
			names[3] = "SNTP";
			// NTPD (4) is displayed as "NTP" and VOICEMAILPRO (2) as "VoiceMailPro", so the shown
			// text differs from the constant spelling.
			names[4] = "NTP";
			stringRepresentation = names;
		}

		public TimeSourceEnum()
		{
		}

		public TimeSourceEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return NTPD;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
