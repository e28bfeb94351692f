/*
 * Numbers the phone and terminal types as codes 0 to 133, and each constant equals the position of
 * its label in stringRepresentation, with 0 meaning "Invalid". getLastValue gives the top code and
 * getStringRepresentations the label table, both as SSIEnum overrides.
 */
using System;
using data.basictypes;
namespace data.enums
{
	public class SetTypeEnum:SSIEnum
	{
		public SetTypeEnum()
		{
		}

		public SetTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// The literal 133 equals _D160, the last constant and the last index of the 134-entry
		/// label table, so adding a type means raising this number with it.
		/// </summary>
		public override int getLastValue()
		{
			return 133;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Position is the code, so inserting a label anywhere but the end would shift every later
		/// type: index 26 holds "9040or3810" for _9040_OR_3810, and index 84 holds "96xx SIP" for
		/// _9600SIP.
		/// </summary>
		private static System.String[] stringRepresentation = new System.String[]{"Invalid", "2402", "2410", "2420", "4406", "4412", "4424", "4601", "4602", "4606", "4610", "4612", "4620", "4621", "4624", "5402", "5410", "5420", "5601", "5602", "5610", "5620", "5621", "6408", "6416", "6424", "9040or3810", "DECTIP", "T3classic", "T3comfort", "T3compact", "T3IPclassic", "T3IPcomfort", "T3IPcompact", "H323Standard", "UnsupportedClassmark", "4625", "TeleCommuter", "9610", "9620", "9630", "9640", "9650", "1603", "1608", "1616", "1703", "1708", "1716", "1403", "1408", "1416", "1450", "SIPStandard", "GXP2000", "GXP2020", "Soundpoint320", "Soundpoint601", "InnovaphoneIP22", "InnovaphoneIP24", "NokiaS60", "CounterPathEyeBeam", "PattonM-ATA", "A10-ATA", "InnovaphoneIP28", "PhoneManagerIP", "1503", "1508", "1516", "1550", "1603L", "1608L", "1616L", "SipSoftPhone", "ETR6", "ETR18", "ETR34", "ETR6D", "ETR18D", "ETR34D", "9620 SIP", "9630 SIP", "9640 SIP", "9650 SIP", "96xx SIP", "1603 SIP", "9404", "9408", "9504", "9508", "9608", "9611", "9621", "9641", "3720", "3725", "1010 SIP", "1040 SIP", "1120E SIP", "1140E SIP", "1220 SIP", "1230 SIP", "1692 SIP", "Polycom VVX", "Grandstream GXV3140", "3740", "3749", "BST", "T7316E", "M7310", "M7310 BLF", "T7316", "M7324", "BST Doorphone", "T7208", "M7208", "T7100", "M7100", "T7000", "BST DECT", "T7406", "T7406E", "M7310N", "BST ACU", "M7100N", "M7324N", "M7208N", "B179", "BST ATA", "A175", "Galdevia one-X Communicator", "Galdevia Flare", "Galdevia Flare Lite", "D160 SIP Dect"};
		private const long serialVersionUID = 1L;
		/// <summary>
		/// Code 0 reads "Invalid"; the listed types start at 1.
		/// </summary>
		public const int TYPE_INVALID = 0;
		public const int _2402 = 1;
		public const int _2410 = 2;
		public const int _2420 = 3;
		public const int _4406 = 4;
		public const int _4412 = 5;
		public const int _4424 = 6;
		public const int _4601 = 7;
		public const int _4602 = 8;
		public const int _4606 = 9;
		public const int _4610 = 10;
		public const int _4612 = 11;
		public const int _4620 = 12;
		public const int _4621 = 13;
		public const int _4624 = 14;
		public const int _5402 = 15;
		public const int _5410 = 16;
		public const int _5420 = 17;
		public const int _5601 = 18;
		public const int _5602 = 19;
		public const int _5610 = 20;
		public const int _5620 = 21;
		public const int _5621 = 22;
		public const int _6408 = 23;
		public const int _6416 = 24;
		public const int _6424 = 25;
		/// <summary>
		/// One code, 26, stands for both model numbers under a single label.
		/// </summary>
		public const int _9040_OR_3810 = 26;
		public const int DECTIP = 27;
		public const int T3_CLASSIC = 28;
		public const int T3_COMFORT = 29;
		public const int T3_COMPACT = 30;
		public const int T3_IP_CLASSIC = 31;
		public const int T3_IP_COMFORT = 32;
		public const int T3_IP_COMPACT = 33;
		public const int H323_STANDARD = 34;
		public const int UNSUPPORTED_CLASSMARK = 35;
		public const int _4625 = 36;
		public const int TELECOMMUTER = 37;
		public const int _9610 = 38;
		public const int _9620 = 39;
		public const int _9630 = 40;
		public const int _9640 = 41;
		public const int _9650 = 42;
		
		/// <summary>
		/// Codes continue from _9650 (42) with no gap, so each label position still equals its
		/// constant.
		/// </summary>
		public const int _1603 = 43;
		public const int _1608 = 44;
		public const int _1616 = 45;
		public const int _1703 = 46;
		public const int _1708 = 47;
		public const int _1716 = 48;

		
		public const int _1403 = 49;
		
		public const int _1408 = 50;
		
		public const int _1416 = 51;
		
		public const int _1450 = 52;
		
		/// <summary>
		/// SIP_STANDARD (53) reads "SIPStandard"; from here on the constant names use mixed styles,
		/// but only the value selects the label.
		/// </summary>
		public const int SIP_STANDARD = 53;
		
		public const int GXP_2000 = 54;
		
		public const int GXP_2020 = 55;
		
		public const int SP_320 = 56;
		
		public const int SP_601 = 57;
		
		public const int IP_22 = 58;
		
		public const int IP_24 = 59;
		
		public const int NOKIA_S60 = 60;
		
		public const int EYEBEAM = 61;
		
		public const int PATTON_MATA = 62;
		
		public const int A10_ATA = 63;
		
		public const int IP_28 = 64;
		
		public const int PhoneManagerIP = 65;
		
		public const int _1503 = 66;
		
		public const int _1508 = 67;
		
		public const int _1516 = 68;
		
		public const int _1550 = 69;
		
		public const int _1603L = 70;

		public const int _1608L = 71;

		public const int _1616L = 72;
		public const int SipSoftPhone = 73;
		
		public const int _ETR6 = 74;

		public const int _ETR18 = 75;

		public const int _ETR34 = 76;
		
		public const int _ETR6D = 77;
		
		public const int _ETR18D = 78;
		
		public const int _ETR34D = 79;
		
		public const int _9620SIP = 80;
		
		public const int _9630SIP = 81;

		public const int _9640SIP = 82;

		public const int _9650SIP = 83;
		
		/// <summary>
		/// _9600SIP (84) is labelled "96xx SIP", not "9600 SIP".
		/// </summary>
		public const int _9600SIP = 84;
		
		public const int _1603SIP = 85;
		
		public const int _9404 = 86;
		
		public const int _9408 = 87;
		
		public const int _9504 = 88;
		public const int _9508 = 89;
		
		public const int _9608 = 90;
		public const int _9611 = 91;
		public const int _9621 = 92;
		public const int _9641 = 93;
		public const int _3720 = 94;
		public const int _3725 = 95;
		public const int _1010SIP = 96;
		public const int _1040SIP = 97;
		public const int _1120ESIP = 98;
		public const int _1140ESIP = 99;
		public const int _1220SIP = 100;
		public const int _1230SIP = 101;
		public const int _1692SIP = 102;
		public const int Polycom_VVX = 103;
		
		public const int GXV_3140 = 104;
		public const int _3740 = 105;
		public const int _3749 = 106;
		public const int BST = 107;
		/// <summary>
		/// The T and M constants from 108 to 126 sit between the BST entries (107, 113, 119 and
		/// 123) in the same order as their labels, for example 110 reads "M7310 BLF".
		/// </summary>
		public const int _T7316E = 108;
		public const int _M7310 = 109;
		public const int _M7310BLF = 110;
		public const int _T7316 = 111;
		public const int _M7324 = 112;
		public const int BST_DOORPHONE = 113;
		public const int _T7208 = 114;
		public const int _M7208 = 115;
		public const int _T7100 = 116;
		public const int _M7100 = 117;
		public const int _T7000 = 118;
		public const int BST_DECT = 119;
		public const int _T7406 = 120;
		public const int _T7406E = 121;
		public const int _M7310N = 122;
		public const int BST_ACU = 123;
		public const int _M7100N = 124;
		public const int _M7324N = 125;
		public const int _M7208N = 126;
		public const int _B179 = 127;
		public const int BST_ATA = 128;
		public const int _A175 = 129;
		public const int _ONE_X = 130;
		public const int _FLARE = 131;
		public const int _FLARE_LITE = 132;
		/// <summary>
		/// The last code, 133, reads "D160 SIP Dect" and is the value getLastValue hard-codes.
		/// </summary>
		public const int _D160 = 133;
	}
}
