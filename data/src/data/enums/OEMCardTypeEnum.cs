using data.basictypes;

namespace data.enums
{
	/// <summary>
	/// What a card slot holds. EMPTY (1) is a real value, kept apart from TYPE_INVALID (0).
	/// </summary>
	public class OEMCardTypeEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int DLOG = 7;
		public const int NONE = 8;
		public const int SCC_SUB = 9;

		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID		= 0,
			EMPTY				= 1,
			UNSUPPORTED_DEVICE	= 2,
			COMPACT_FLASH		= 3,
			WIFI				= 4,
			SECURE_DIGITAL		= 5,
			HARD_DISK			= 6;

		/// <summary>
		/// Positions match the constants. Index 1 "Empty" means no card, not an invalid reading.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"Empty",
																"UnsupportedDevice",
																"CompactFlash",
																"WiFi",
																"SecureDigital",
																"HardDisk"};
		public OEMCardTypeEnum():base()
		{
		}

		public OEMCardTypeEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// HARD_DISK is the highest valid type.
			return HARD_DISK;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
