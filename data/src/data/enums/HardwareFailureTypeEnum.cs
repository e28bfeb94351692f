namespace data.enums
{
	/// <summary>
	/// Hardware failure codes from 1 to 3. No constant names 0, but slot 0 still holds "Invalid".
	/// </summary>
	public class HardwareFailureTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_CAPACITY_EXCEEDED = 4;
		public const int ID_MANDATORY_CARD_ABSENT = 5;
		public const int ID_UNSUPPORTED_HARDWARE = 6;

		private const long serialVersionUID = 1L;
		public const int INVALID_PLATFORM = 1;
		public const int LIMIT_EXCEEDED = 2;
		public const int INVALID_DAUGHTER_CARD = 3;

		public HardwareFailureTypeEnum()
		{
		}

		public HardwareFailureTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		/// <summary>
		/// Accepts a raw int as well as a Cardinal.
		/// </summary>
		public HardwareFailureTypeEnum(int value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return INVALID_DAUGHTER_CARD;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Slot 0 keeps later names aligned with codes 1 to 3.
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "InvalidPlatform", "LimitExceeded", "InvalidDaughterCard"};
	}
}
