/*
 * Names the codes 0 to 3 of an extension type and gives SSIEnum their display names and the
 * highest code.
 */
using data.basictypes;

namespace data.enums
{
	/// <summary>The kinds of extension of a base group (digital station, hybrid, extension matching).</summary>
	public class ExtensionTypeEnum : SSIEnum
	{
		public const int TYPE_INVALID = 0;
		public const int BASIC = 1;
		public const int MULTILINE_HYBRID = 2;
		public const int MBR_FOR_XMATCH = 3;

		/// <summary>
		/// Each name sits at the index of its code, so a new kind needs its name added at that
		/// index.
		/// </summary>
		private static readonly string[] stringRepresentation = { "Invalid", "Basic", "Multiline Hybrid", "MBR for extension match" };

		public ExtensionTypeEnum()
		{
		}

		public ExtensionTypeEnum(Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return MBR_FOR_XMATCH;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
