/*
 * Labels virtual extension kinds as codes 0 to 2, each constant equal to its label's position,
 * with 0 for "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class VirtualExtensionEnum:SSIEnum
	{
		public VirtualExtensionEnum()
		{
		}

		public VirtualExtensionEnum(Cardinal value):base(value)
		{
		}

		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "Telecommuter", "MobileTwin"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int TELECOMMUTER = 1;
		/// <summary>
		/// MOBILE_TWIN (2) is the last code, and the alias below shares both its value and its
		/// label "MobileTwin".
		/// </summary>
		public const int MOBILE_TWIN = 2;
		// The helper extension of a twinned (mobile twin) call, named by CallEnd.
		public const int TWINNING_HELPER_EXTENSION = MOBILE_TWIN;
		
		public override int getLastValue()
		{
			return MOBILE_TWIN;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
