/*
 * Lists the system operating modes as constants from TYPE_INVALID (0) to BUSINESS_EXPANSION (10).
 * A static table gives each a display name, and BUSINESS_EXPANSION is reported as the last value.
 */
using data.basictypes;

namespace data.enums
{
	public class OperatingModeEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0, 
			IP_OFFICE_LITE				= 1, 
			IP_OFFICE_FULL				= 2, 
			IP_OFFICE_PARTNER			= 3, 
			IP_OFFICE					= 4, 
			IP_OFFICE_BRANCH			= 5, 
			IP_OFFICE_BASIC_NORSTAR		= 6, 
			IP_OFFICE_BASIC				= 7, 
			BUSINESS_PRIMARY_SERVER		= 8, 
			BUSINESS_SECONDARY_SERVER	= 9, 
			BUSINESS_EXPANSION			= 10;

		/// <summary>
		/// Display names differ from the constant names: IP_OFFICE_BRANCH (5) reads BranchEdition,
		/// IP_OFFICE_BASIC_NORSTAR (6) reads Basic(Norstar), and BUSINESS_PRIMARY_SERVER (8) reads
		/// Business (Primary).
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"IPOfficeLite",
																"IPOfficeFull",
																"IPOfficePartner",
																"IPOffice",
																"BranchEdition",
																"Basic(Norstar)",
																"Basic",
																"Business (Primary)",
																"Business (Secondary)",
																"Business (Expansion)"};


		public OperatingModeEnum():base()
		{
		}

		public OperatingModeEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			return BUSINESS_EXPANSION;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
