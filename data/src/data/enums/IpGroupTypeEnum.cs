/*
 * Defines the IP group kinds as integer constants on an SSIEnum subclass. The block from
 * UNKNWON_TYPE (0) to SIP_DECT_PHONES (10) is matched one to one by the display-name table. The
 * two overrides hand out the highest value of that block and the table itself.
 */
using data.basictypes;

namespace data.enums
{
	public class IpGroupTypeEnum:SSIEnum
	{	
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int DECT_CARD = 11;
		/// <summary>
		/// Like DECT_CARD above, the constants from here to SIP_STATION_CSM (12 to 23) lie above
		/// getLastValue and have no display name. IP_H323_TRUNK and IP_SIP_TRUNK reuse 4 and 5, the
		/// same values as H323_TRUNK and SIP_TRUNK.
		/// </summary>
		public const int IP_ALL_TRUNKS = 12;
		public const int IP_EXT_H323 = 13;
		public const int IP_EXT_LEGACY = 14;
		public const int IP_EXT_MICROSOFT = 15;
		public const int IP_EXT_SIP = 16;
		public const int IP_H323_TRUNK = 4;
		public const int IP_SIP_DECT = 17;
		public const int IP_SIP_EDGE = 18;
		public const int IP_SIP_TRUNK = 5;
		public const int ISDN_PRI_CCM_PSTN_SIP_TRUNK = 19;
		public const int ISDN_PRI_CCM_TIE_SIP_TRUNK = 20;
		public const int SIP_DECT_CARD = 21;
		public const int SIP_STATION_CCM = 22;
		public const int SIP_STATION_CSM = 23;

		private const long serialVersionUID = 1L;

		public const int
			UNKNWON_TYPE	= 0,
			GALDEVIA_PHONES	= 1,
			OPEN_H323_PHONES= 2,
			DECT_PHONES		= 3,
			H323_TRUNK		= 4,
			SIP_TRUNK		= 5,
			SES_TRUNK		= 6,
			STD_SIP_PHONES	= 7,
			GALDEVIA_SIP_PHONES= 8,
			SM_TRUNK		= 9,
			SIP_DECT_PHONES	= 10;
		
		/// <summary>
		/// Position n holds the name for value n, so H323_TRUNK (4) reads H.323 Trunk. This is an
		/// instance field, so each object has its own array.
		/// </summary>
		private string[] stringRepresentation={"Invalid",
											"Galdevia Phones",
											"Open H.323 Phones",
											"Dect Phones",
											"H.323 Trunk",
											"SIP Trunk",
											"SES Trunk",
											"Standard SIP Phones",
											"Galdevia SIP Phones",
											"SM Trunk",
											"SIP Dect Phones"};
		public IpGroupTypeEnum():base()
		{

		}

		public IpGroupTypeEnum(Cardinal type):base(type)
		{

		}	

		public override int getLastValue()
		{
			// SIP_DECT_PHONES (10) closes the named block.
			return SIP_DECT_PHONES;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
