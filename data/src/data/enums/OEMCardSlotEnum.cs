using data.basictypes;

namespace data.enums
{
	/// <summary>
	/// Storage card slots. Each constant is the index of its slot text, from 0 to 6.
	/// </summary>
	public class OEMCardSlotEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int A = 7;
		public const int B = 8;
		public const int ID_OEMV_SLOT = 9;
		public const int OPTIONAL_SD_CARD = 10;
		public const int SYSTEM_SD_CARD = 11;

		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID	= 0,
			PCMCIA_SLOT_A	= 1,
			PCMCIA_SLOT_B	= 2,
			COMPACT_FLASH	= 3,
			SDC1			= 4,
			SDC2			= 5,
			HDD				= 6;

		/// <summary>
		/// Order must track the constants. For example, index 4 is "SDC1".
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"PCMCIASlotA",
																"PCMCIASlotB",
																"CompactFlash",
																"SDC1",
																"SDC2",
																"HDD"};
		public OEMCardSlotEnum():base()
		{
		}

		public OEMCardSlotEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// HDD is the highest valid slot. A new slot goes after it, and this return must
			// change.
			return HDD;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
