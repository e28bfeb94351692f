/*
 * Lists licence states as integer constants from TYPE_INVALID (0) to OBSOLETE (8). Each state has
 * a display name at the same position in a static table, and OBSOLETE is reported as the last
 * value.
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class LicenceStatusEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID			= 0,
			VALID					= 1,
			MALFORMED				= 2,
			FEATURE_KEY_MISMATCH	= 3,
			MAC_ADDRESS_MISMATCH	= 4,
			EXPIRED					= 5,
			INCOMPATIBLE_WITH_EZ_OFFICE = 6,
			DORMANT					= 7,
			OBSOLETE				= 8;

		/// <summary>
		/// Indexed by value: for example EXPIRED (5) reads Expired. A new state needs its name at
		/// the same position and getLastValue moved to it.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid","Valid",
																"Malformed",
																"FeatureKeyMismatch",
																"MACAddressMismatch",
																"Expired",
																"IncompatibleWithEZOffice",
																"Dormant",
																"Obsolete"};


		public LicenceStatusEnum():base()
		{
		}

		public LicenceStatusEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			return OBSOLETE;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

	}
}
