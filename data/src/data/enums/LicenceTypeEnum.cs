/*
 * Licence kinds for the data layer, held as int constants on an SSIEnum subclass beside a static
 * table of display texts. The constructors pass straight through to SSIEnum, and the two overrides
 * give it the highest valid kind and the text table. Adding a kind therefore means changing three
 * places together: the constant list, the table at the matching position, and the return in
 * getLastValue. The extra constants after the main list give alternate names or codes and have no
 * text of their own. Unlike IpGroupTypeEnum, the table here is static, so every instance reads the
 * same strings.
 */
using System;
using data.basictypes;

namespace data.enums
{
	/// <summary>
	/// Licence kinds. Most constants are indexes into the display text array. The numbering skips
	/// 106 and 107, so not every value below the highest has its own constant.
	/// </summary>
	public class LicenceTypeEnum:SSIEnum
	{
		/// <summary>
		/// LAST_LIC sits one above WEBLM. getLastValue returns WEBLM, not LAST_LIC.
		/// </summary>
		public const int
			TYPE_INVALID				= 0,
			TAPI						= 1,
			TAPICC						= 2,
			WAV							= 3,
			IMS							= 4,
			VMPRO						= 5,
			ICOSM						= 6,
			CTI_SUITE					= 7,
			CTI_DECT					= 8,
			PHONEMGR_PRO				= 9,
			PHONEMGR_IP					= 10,
			CCC_LITE					= 11,
			CCC_SVR						= 12,
			CCC_AGENT					= 13,
			CCC_SAC						= 14,
			CCC_ISA						= 15,
			CCC_WOC						= 16,
			CCC_BLF						= 17,
			VM_PORTS					= 18,
			CCC_EXTRA1					= 19,
			CCC_EXTRA2					= 20,
			IP_ENDPOINTS				= 21,
			PHONEMGR_PRO_PER_SEAT		= 22,
			CCC_EMAIL					= 23,
			CCC_CHAT					= 24,
			AUDIX_VMAIL					= 25,
			VM_VPIM						= 26,
			VM_SQL						= 27,
			VM_VBS						= 28,
			VM_RECORDINGS_ADMIN			= 29,
			VM_OUTLOOK					= 30,
			TTS_SCANSOFT				= 31,	
			TTS_GENERIC					= 32,
			POWER_CONFERENCE			= 33,
			SMALLOFFICE_VCM				= 34,
			SMALLOFFICE_WIFI			= 35,
			IPSEC						= 36,
			PROACTIVE_REPORT			= 37,
			REPORT_VIEWER				= 38,
			MOBILE_TWINNING				= 39,
			SCN							= 40,
			VERSION4_SOFTWARE			= 41,
			EZOFFICE_OVERRIDE			= 42,
			H323_NETWORKING				= 43,
			IP500_VCM_CHANNELS			= 44,
			SIPTRUNK_CHANNELS			= 45,
			VPN_EXTENSIONS				= 46,
			UPRI_CHANNELS				= 47,
			RAS_LRQ						= 48,
			LARK_DEALER_STANDARD		= 49,
			LARK_DEALER_PROF			= 50,
			LARK_DISTRIBUTOR_STANDARD	= 51,
			LARK_DISTRIBUTOR_PROF		= 52,
			UMS_WEB_SERVICES			= 53,
			SBCC_MANAGER				= 54,
			SBCC_AGENT					= 55,
			SBCC_DESIGNER				= 56,
			SBCC_CCC_UPGRADE			= 57,
			SAGE_TERMINALS				= 58,
			THIRD_PARTY_API				= 59,
			SOFTWARE_UPGRADE			= 60,
			ONEX_PORTAL					= 61,
			GALDEVIA_IP_ENDPOINTS			= 62,
			EMBEDDED_VM_CHANNELS		= 63,
			THIRD_PARTY_IP_ENDPOINTS	= 64,
			SOFTPHONE_IP_ENDPOINTS		= 65,
			VCM_CHANNEL_MIGRATION		= 66,
			PREFERRED_EDITION			= 67,
			PREFERRED_EDITION_ADDITIONAL_PORTS	= 68,
			RECEPTIONIST				= 69,
			CSA_PROFILE					= 70,
			ADVANCED_EDITION			= 71,
			SUPERVISOR_USER				= 72,
			TELEWORKER_USER				= 73,
			MOBILE_USER					= 74,
			POWER_USER					= 75,
			OFFICE_WORKER				= 76,
			SMALL_SITE_SOFTWARE_UPGRADE	= 77,
			BRANCH_EDITION				= 78,
			BRANCH_MGRT1				= 79,
			BRANCH_MGRT2				= 80,
			RTU							= 81,
			RTU_MGRT3					= 82,
			PLDS_BRANCH					= 83,
			PLDS_RTU_DISTR				= 84,
			PLDS_RTU_CENTR				= 85,
			PLDS_EMBEDDED_VM_CHANNELS	= 86,
			PLDS_VMPRO_PORTS			= 87,
			PLDS_SIPTRUNK_CHANNELS		= 88,
			PLDS_VERSION_TYPE			= 89,
			PLDS_ADDITIONAL_T1_CHANNELS	= 90,
			PLDS_ADDITIONAL_E1_CHANNELS	= 91,
			ESSENTIAL_EDITION			= 92,
			USR_MOBILE_UPG				= 93,
			USR_TELEWORKER_UPG			= 94,
			IPO_BRANDING				= 95,
			TTS_PRO						= 96,
			IPTRUNK_CHANNELS_LINUX		= 97,
			H323_NETWORKING_LINUX		= 98,
			PREFERRED_EDITION_R8		= 99,
			SUPPORT_ESSENTIAL			= 100,
			BUSINESS_EDITION_SERVER		= 101,
			BUSINESS_EDITION_UPGRADE	= 102,
			BUSINESS_EDITION_EXPANSION	= 103,
			FLARE_LITE					= 104,
			ALLOW_VIRTUALIZATION		= 105,
			CENTRALIZED_ENDPOINTS		= 108,//R9.0
			WEBLM						= 109,//R9.0
			LAST_LIC					= 110;

		// Names the plug-in uses: ONE_X_PORTAL is ONEX_PORTAL; IP_DECT_CORDLESS has no code below LAST_LIC.
		public const int ONE_X_PORTAL = ONEX_PORTAL;
		/// <summary>
		/// Because these are const fields, C# copies their values into every assembly that compiles
		/// against them. If 111 or the ONE_X_PORTAL alias is renumbered, those callers keep the old
		/// number until they are rebuilt. ONE_X_PORTAL and ONEX_PORTAL are both 61, so a switch
		/// cannot use both as case labels, since the compiler rejects duplicate cases.
		/// IP_DECT_CORDLESS (111) is two above the 109 that getLastValue reports, so this class
		/// places it outside its own valid range.
		/// </summary>
		public const int IP_DECT_CORDLESS = 111;

		/// <summary>
		/// Declared after the constants here, unlike the sibling classes. Field order has no effect
		/// on the values.
		/// </summary>
		private const long serialVersionUID = 1L;

		/// <summary>
		/// The texts are looked up by position. Up to index 78 they repeat the constant names,
		/// except 54 to 57 and 60. From 79 on they are readable descriptions, so a new entry must
		/// go at the position matching its constant. For example, the text for RTU (81) is
		/// "Enterprise Branch User".
		/// </summary>
		private static readonly string[] stringRepresentation={
															"Invalid",
															"TAPI",
															"TAPICC",
															"WAV",
															"IMS",
															"VMPRO",
															"ICOSM",
															"CTI_SUITE",
															"CTI_DECT",
															"PHONEMGR_PRO",
															"PHONEMGR_IP",
															"CCC_LITE",
															"CCC_SVR",
															"CCC_AGENT",
															"CCC_SAC",
															"CCC_ISA",
															"CCC_WOC",
															"CCC_BLF",
															"VM_PORTS",
															"CCC_EXTRA1",
															"CCC_EXTRA2",
															"IP_ENDPOINTS",
															"PHONEMGR_PRO_PER_SEAT",
															"CCC_EMAIL",
															"CCC_CHAT",
															"AUDIX_VMAIL",
															"VM_VPIM",
															"VM_SQL",
															"VM_VBS",
															"VM_RECORDINGS_ADMIN",
															"VM_OUTLOOK",
															"TTS_SCANSOFT",
															"TTS_GENERIC",
															"POWER_CONFERENCE",
															"SMALLOFFICE_VCM",
															"SMALLOFFICE_WIFI",
															"IPSEC",
															"PROACTIVE_REPORT",
															"REPORT_VIEWER",
															"MOBILE_TWINNING",
															"SCN",
															"VERSION4_SOFTWARE",
															"EZOFFICE_OVERRIDE",
															"H323_NETWORKING",
															"IP500_VCM_CHANNELS",
															"SIPTRUNK_CHANNELS",
															"VPN_EXTENSIONS",
															"UPRI_CHANNELS",
															"RAS_LRQ",
															"LARK_DEALER_STANDARD",
															"LARK_DEALER_PROF",
															"LARK_DISTRIBUTOR_STANDARD",
															"LARK_DISTRIBUTOR_PROF",
															"UMS_WEB_SERVICES",
															"CCR_SUPERVISER",
															"CCR_AGENT",
															"CCR_DESIGNER",
															"CCR_CCC_UPGRADE",
															"SAGE_TERMINALS",
															"THIRD_PARTY_API",
															"UPGRADE",
															"ONEX_PORTAL",
															"GALDEVIA_IP_ENDPOINTS",
															"EMBEDDED_VM_CHANNELS",
															"THIRD_PARTY_IP_ENDPOINTS",
															"SOFTPHONE_IP_ENDPOINTS",
															"VCM_CHANNEL_MIGRATION",
															"PREFERRED_EDITION",
															"PREFERRED_EDITION_ADDITIONAL_PORTS",
															"RECEPTIONIST",
															"CSA_PROFILE",
															"ADVANCED_EDITION",
															"SUPERVISOR_USER",
															"TELEWORKER_USER",
															"MOBILE_USER",
															"POWER_USER",
															"OFFICE_WORKER",
															"SMALL_SITE_SOFTWARE_UPGRADE",
															"BRANCH_EDITION",
															"Essential to Branch Edition Migration",
															"Preferred/Advanced to Branch Edition Migration",
															"Enterprise Branch User",
															"IP Endpoint to Enterprise Branch User Migration",
															"Galdevia Branch Gateway System Software",
															"Maximum Native Stations",
															"Maximum Survivable Stations",
															"Maximum Embedded Messaging Ports",
															"Maximum VMPro Messaging Ports",
															"Maximum SIP Trunk Sessions",
															"PLDS Version Type",
															"Additional T1 Channels",
															"Additional E1 Channels",
															"Essential Edition",
															"Mobile User Upgrade",
															"Office User Upgrade",
															"IP Office Branding",
															"VMPro TTS Professional",
															"Linux Voice Networking Channels",
															"Linux Voice Networking (Base 4 channels)",
															"R8+ Preferred Edition (VM Pro)",
															"Support Essential",
															"Server Edition",
															"Server Edition Upgrade",
															"Server Edition Expansion",
															"Galdevia Softphone",
															"Allow Virtualization",
															"Centralized Endpoints",
															"WebLM Model"};
		/// <summary>
		/// Sets up no state of its own. The value a default instance holds is whatever SSIEnum
		/// gives it, and this class does not choose it.
		/// </summary>
		public LicenceTypeEnum():base()
		{
		}

		/// <summary>
		/// Hands the Cardinal to SSIEnum unchanged. Nothing in this class compares it with WEBLM or
		/// rejects the unused codes 106, 107 and 110, so any range check is left to SSIEnum.
		/// </summary>
		public LicenceTypeEnum(Cardinal value):base(value)
		{
		}		

		/// <summary>
		/// Returning the named constant rather than a literal keeps the limit tied to WEBLM if that
		/// constant is renumbered. LAST_LIC is 110, so a loop running up to LAST_LIC exclusive
		/// covers the same values, 0 to 109, as one running up to getLastValue inclusive. A caller
		/// can use either bound for the same range.
		/// </summary>
		public override int getLastValue()
		{
			// WEBLM (109) is the highest valid kind. A new kind needs both a constant and a text,
			// and this return must be updated.
			return WEBLM;
		}

		/// <summary>
		/// Returns the one static array that every LicenceTypeEnum shares, not a copy. A caller
		/// that writes into the result therefore changes the text for all instances in the process.
		/// IpGroupTypeEnum differs here, because it returns an array built per instance.
		/// </summary>
		public override string[] getStringRepresentations()
		{
			// Texts are found by position alone, so a value maps to the entry at that index. For
			// example, PLDS_VERSION_TYPE (89) gives "PLDS Version Type" and ESSENTIAL_EDITION (92)
			// gives "Essential Edition". Inserting an entry anywhere before the end would move the
			// text of every later kind by one place.
			return stringRepresentation;
		}			
	}
}
