namespace data.enums
{
	/// <summary>
	/// Card slot alarm codes from 1 to 3, with 0 meaning invalid.
	/// </summary>
	public class OEMCardSlotAlarmTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_ALARM_ENABLED = 4;
		public const int ID_ALARM_INVALID_EXTENSION_STATE = 5;
		public const int ID_ALARM_INVALID_STUDY_AREA = 6;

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
