/*
 * Typed SSIEnum classifying an emergency caller's device, with values 0 to 5 and a human-readable
 * label for each value rather than a code-style name.
 */
namespace data.enums
{
	public class EmergencyCallerIdTypeEnum : SSIEnum
	{
		public const int CALLER_TYPE_GHOST = 3;
		public const int CALLER_TYPE_INVALID = 0;
		public const int CALLER_TYPE_IP = 2;
		public const int CALLER_TYPE_TDM = 1;
		public const int CALLER_TYPE_TRUNK = 4;
		public const int CALLER_TYPE_UNKNOWN = 5;
		private const long serialVersionUID = 1L;

		public EmergencyCallerIdTypeEnum()
		{
		}

		public EmergencyCallerIdTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		/// <summary>
		/// The literal 5 is CALLER_TYPE_UNKNOWN, the largest constant.
		/// </summary>
		public override int getLastValue()
		{
			return 5;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// The labels are worded differently from the constant names: value 3, CALLER_TYPE_GHOST,
		/// reads "Telecommuter/Mobility".
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "TDM/POT Phone", "IP Phone", "Telecommuter/Mobility", "SCN/Trunk", "Unknown"};
	}
}
