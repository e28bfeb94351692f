/*
 * Typed SSIEnum for hardware modules and cards. Values 0 to 13 form the enumerated range, each
 * named in the string array at its own index; the ID_ constants sit above it at 14 to 26 and have
 * no entry in that array. Instances can be built empty, from a Cardinal, or from a plain int, and
 * each form is handed to the SSIEnum base.
 */
namespace data.enums
{
	public class HardwareTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_CPU_BLADE = 14;
		public const int ID_EXPRESS_ROUTE = 15;
		public const int ID_GATEWAY_BLADE = 16;
		public const int ID_NNM_MODULE = 17;
		public const int ID_RESERVED_BLADE_SLOT = 18;
		public const int ID_RESERVED_FOR_FUTURE_USE_8 = 19;
		public const int ID_RESERVED_FOR_FUTURE_USE_9 = 20;
		public const int ID_RESERVED_FOR_HELION_BLADE = 21;
		public const int ID_RESERVED_FOR_RENAISSANCE_BLADE = 22;
		public const int ID_ROUTING_BLADE = 23;
		public const int ID_TELEPHONY_MODULE = 24;
		public const int ID_VALUE_ADD_BLADE = 25;
		public const int ID_VPNMOD3BD_MODULE = 26;

		private const long serialVersionUID = 1L;
		public const int ETR_CARD = 1;
		public const int COMBO_CARD = 2;
		public const int CARRIER = 3;
		public const int DS_PHONES = 4;
		public const int POT_PHONES = 5;
		public const int VCM = 6;
		public const int FOUR_PORT_EXP = 7;
		public const int QUAD_BRI = 8;
		public const int DUAL_BRI = 9;
		public const int ATM4 = 10;
		public const int UPRI = 11;
		public const int DUAL_UPRI = 12;
		public const int APPS_PROC = 13;

		public HardwareTypeEnum()
		{
		}

		public HardwareTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		/// <summary>
		/// Lets callers pass a constant such as VCM (6) directly as an int instead of as a
		/// Cardinal.
		/// </summary>
		public HardwareTypeEnum(int value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return APPS_PROC;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Fourteen names for values 0 to 13; "UniPRI" and "DualUniPRI" are the texts for UPRI (11)
		/// and DUAL_UPRI (12).
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "ETRCard", "ComboCard", "Carrier", "DSPhones", "POTPhones", "VCM", "FourPortExpansion", "QuadBRI", "DualBRI", "ATM4", "UniPRI", "DualUniPRI", "AppsProc"};
	}
}
