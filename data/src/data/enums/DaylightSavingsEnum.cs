/*
 * Typed SSIEnum for a daylight-savings mode with values 0 to 3, where getLastValue gives WINTER as
 * the top value and each value has a name.
 */
namespace data.enums
{
	public class DaylightSavingsEnum : SSIEnum
	{
		public const int DISABLED = 1;
		private const long serialVersionUID = 1L;
		public const int SUMMER = 2;
		public const int TYPE_INVALID = 0;
		public const int WINTER = 3;
		private static readonly string[] stringRepresentation;

		/// <summary>
		/// Builds the four-entry name table once, before the class is first used; each slot index
		/// equals the constant it names, so slot 2 is SUMMER.
		/// </summary>
		static DaylightSavingsEnum()
		{
			int count = 4;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "Disabled";
			names[2] = "Summer";
			names[3] = "Winter";
			stringRepresentation = names;
		}

		public DaylightSavingsEnum()
		{
		}

		public DaylightSavingsEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return WINTER;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
