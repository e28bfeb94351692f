/*
 * Lists hardware module types as consecutive integers from TYPE_INVALID (0) to SAMBAV2 (34), each
 * with a display name at the same position of a static table. Six further values, 35 to 40, are
 * grouped in the nested Value class. They sit outside both the table and the range reported by
 * getLastValue. Callers that need those models read them as plain integers from Value.
 */
using data.basictypes;

namespace data.enums
{
	public class ModuleTypeEnum:SSIEnum
	{	
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).

		/// <summary>Module type values grouped under Value (Server Edition models).</summary>
		public static class Value
		{
			/// <summary>
			/// The values from 35 to 40 continue after SAMBAV2 (34). getLastValue still returns 34,
			/// and the name table has no positions for them.
			/// </summary>
			public const int SOE = 35;
			public const int SOEIIM = 36;
			public const int SOEL10 = 37;
			public const int SOEIMRX = 38;
			public const int D4PEG = 39;
			public const int D4PEGL10 = 40;
		}

		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID					= 0,
			DS30V1							= 1,
			DS30V2							= 2,
			DS16V1							= 3,
			DS16V2							= 4,
			DT30							= 5,
			DT16							= 6,
			PHONE30V1						= 7,
			PHONE16V1						= 8,
			PHONE8V1						= 9,
			ATM16							= 10,
			S08								= 11,
			IP412							= 12,
			WAN3							= 13,
			IP406V1							= 14,
			IP403DS							= 15,
			IP403DT							= 16,
			SoE2T4A							= 17,
			SoE4T8A							= 18,
			SoE4T4A8DT3VCM					= 19,
			SoE4T4A8DS3VCM					= 20,
			SoE4T4A8DT16VCM					= 21,
			SoE4T4A8DS16VCM					= 22,
			IP406V2DS						= 23,
			IP406V2DT						= 24,
			IP406V2DS16M					= 25,
			IP406V2DT16M					= 26,
			SAMBA							= 27,
			NAPHONE30						= 28,
			NAPHONE16						= 29,
			NAPHONE6						= 30,
			PHONE30V2						= 31,
			PHONE16V2						= 32,
			PHONE8V2						= 33,
			SAMBAV2							= 34;

		/// <summary>
		/// There are 35 entries, with position n naming value n, so IP412 (12) reads IP412 and
		/// SAMBA (27) reads Samba. The order here must follow the constants above; inserting a name
		/// in the middle shifts every later value's text.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid","DS30V1",
																"DS30V2",
																"DS16V1",
																"DS16V2",
																"DT30",
																"DT16",
																"Phone30V1",
																"Phone16V1",
																"Phone8V1",
																"ATM16",
																"So8",
																"IP412",
																"WAN3",
																"IP406V1",
																"IP403DS",
																"IP403DT",
																"SoE2T4A",
																"SoE4T8A",
																"SoE4T4A8DT3VCM",
																"SoE4T4A8DS3VCM",
																"SoE4T4A8DT16VCM",
																"SoE4T4A8DS16VCM",
																"IP406V2DS",
																"IP406V2DT",
																"IP406V2DS16M",
																"IP406V2DT16M",
																"Samba",
																"NAPhone30",
																"NAPhone16",
																"NAPhone8",
																"Phone30V2",
																"Phone16V2",
																"Phone8V2",
																"SambaV2"};


		public ModuleTypeEnum():base()
		{
		}

		public ModuleTypeEnum(Cardinal value):base(value)
		{
		}
		public override int getLastValue()
		{
			// SAMBAV2 (34) ends the named block; the Value constants are not counted.
			return SAMBAV2;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
