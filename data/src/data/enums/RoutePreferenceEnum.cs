/*
 * Holds the route preference, static or RIP, as 1 or 2, with 0 invalid and names in a static
 * table.
 */
using data.basictypes;

namespace data.enums
{
	public class RoutePreferenceEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			TYPE_INVALID				= 0,
			PREFER_STATIC				= 1,
			PREFER_RIP					= 2;
		
		/// <summary>
		/// Three entries, one per value from 0 to 2.
		/// </summary>
		private static readonly string[] stringRepresentation={	"Invalid",
																"PreferStatic",
																"PreferRIP"};

		public RoutePreferenceEnum():base()
		{
		}

		public RoutePreferenceEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			return PREFER_RIP;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
