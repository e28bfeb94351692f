/*
 * Typed SSIEnum for kinds of licence error. A static constructor fills the name table once, before
 * the class is first used, and getLastValue and getStringRepresentations expose the top value and
 * that table. Each ID_ALARM_n constant has the same number as one of the named error constants;
 * for example, ID_ALARM_12 and T1_LICENCES_EXCEEDED are both 12, and ID_ALARM_30 equals
 * LICENCES_EXCEEDED.
 */
namespace data.enums
{
	public class LicenceErrorTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_ALARM_1 = 1;
		public const int ID_ALARM_10 = 10;
		public const int ID_ALARM_11 = 11;
		public const int ID_ALARM_12 = 12;
		public const int ID_ALARM_13 = 13;
		public const int ID_ALARM_14 = 14;
		public const int ID_ALARM_15 = 15;
		public const int ID_ALARM_2 = 2;
		public const int ID_ALARM_3 = 3;
		public const int ID_ALARM_30 = 30;
		public const int ID_ALARM_4 = 4;
		public const int ID_ALARM_5 = 5;
		public const int ID_ALARM_6 = 6;
		public const int ID_ALARM_7 = 7;
		public const int ID_ALARM_8 = 8;
		public const int ID_ALARM_9 = 9;

		public const int E1_LICENCES_EXCEEDED = 13;
		public const int EVM_MAXIMUM_EXCEEDED = 5;
		public const int GRACE_REMINDER = 15;
		public const int LINUX_GRACE_PERIOD_EXPIRED = 14;
		public const int NATIVE_LICENCES_EXCEEDED = 1;
		public const int NATIVE_MAXIMUM_EXCEEDED = 3;
		public const int NO_LIC_FILE = 10;
		public const int NO_SM_LINE = 8;
		public const int NO_VALID_ABG_LICENCE = 9;
		public const int RESTRICTED_MODE = 11;
		private const long serialVersionUID = 1L;
		public const int SIP_MAXIMUM_EXCEEDED = 7;
		public const int SURVIVABLE_LICENCES_EXCEEDED = 2;
		public const int SURVIVABLE_MAXIMUM_EXCEEDED = 4;
		public const int T1_LICENCES_EXCEEDED = 12;
		public const int TYPE_INVALID = 0;
		public const int VMPRO_MAXIMUM_EXCEEDED = 6;
		public const int LICENCES_EXCEEDED = 30;
		private static readonly string[] stringRepresentation;

		static LicenceErrorTypeEnum()
		{
			// Seventeen slots cover indices 0 to 16.
			int count = 17;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "NativeLicencesExceeded";
			names[2] = "SurvivableLicencesExceeded";
			names[3] = "NativeMaximumExceeded";
			names[4] = "SurvivableMaximumExceeded";
			names[5] = "EVMMaximumExceeded";
			names[6] = "VMProMaximumExceeded";
			names[7] = "SIPMaximumExceeded";
			names[8] = "NoSMLine";
			names[9] = "NoValidABGLicence";
			// From here on, the indices are written through the constants, whose values 10 to 15
			// equal the slot positions, so the table stays in value order.
			names[NO_LIC_FILE] = "NoLicFile";
			names[RESTRICTED_MODE] = "RestrictedMode";
			names[T1_LICENCES_EXCEEDED] = "T1LicencesExceeded";
			names[E1_LICENCES_EXCEEDED] = "E1LicencesExceeded";
			names[LINUX_GRACE_PERIOD_EXPIRED] = "LinuxGraceExpired";
			names[GRACE_REMINDER] = "GraceReminder";
			names[16] = "LicensesExceeded";
			stringRepresentation = names;
		}

		public LicenceErrorTypeEnum()
		{
		}

		public LicenceErrorTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			// LICENCES_EXCEEDED is 30, the largest constant in this class.
			return LICENCES_EXCEEDED;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
