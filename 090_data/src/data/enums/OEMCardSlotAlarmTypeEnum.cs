namespace data.enums
{
	/// <summary>
	/// Card slot alarm codes from 1 to 3, with 0 meaning invalid.
	/// </summary>
	public class OEMCardSlotAlarmTypeEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int BOOT_LOCATION = 1;
		public const int INVALID_SD = 2;
		public const int INVALID_FEATURE_KEY = 3;

		public OEMCardSlotAlarmTypeEnum()
		{
		}

		public OEMCardSlotAlarmTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return INVALID_FEATURE_KEY;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Position equals code. For example, 3 gives "InvalidFeatureKey".
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "BootLocation", "InvalidSD", "InvalidFeatureKey"};
	}
}
