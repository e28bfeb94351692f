/*
 * Lists the settings of an analogue phone port as constants from 0 to 6. Each has a display name
 * at the matching position of a static table, and ETR_POT is reported as the last value.
 */
using data.basictypes;

namespace data.enums
{
	public class POTSPhoneSettingEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0,
			PAGING_SPEAKER				= 1,
			POT							= 2,
			CLI_POT						= 3,
			TELECOMMUTER				= 4,
			MOBILE_TWIN					= 5,
			ETR_POT						= 6;

		// Named by the plug-in beside those above.
		public const int DND = 7;

		/// <summary>
		/// Seven entries cover 0 to 6; DND (7) has no name here and lies above getLastValue.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"PagingSpeaker",
																"POT",
																"CLI_POT",
																"Telecommuter",
																"MobileTwin",
																"ETR_POT"};


		public POTSPhoneSettingEnum():base()
		{
		}

		public POTSPhoneSettingEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			return ETR_POT;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
