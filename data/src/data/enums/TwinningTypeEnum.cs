/*
 * Labels twinning modes as codes 0 to 3, each constant equal to its label's position, with 0 for
 * "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class TwinningTypeEnum:SSIEnum
	{
		public TwinningTypeEnum()
		{
		}

		public TwinningTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// Codes 1 and 2 are primary and secondary to internal, and 3, the last code, is primary to
		/// external.
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "PrimaryToInternal", "SecondaryToInternal", "PrimaryToExternal"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int PRIMARY_TO_INTERNAL = 1;
		public const int SECONDARY_TO_INTERNAL = 2;
		public const int PRIMARY_TO_EXTERNAL = 3;
		
		public override int getLastValue()
		{
			return PRIMARY_TO_EXTERNAL;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
