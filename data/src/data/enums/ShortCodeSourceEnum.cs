/*
 * Labels the sources of a short code as codes 0 to 6, each constant equal to its label's position,
 * with 0 for "Invalid".
 */
using System;
using data.basictypes;
namespace data.enums
{
	public class ShortCodeSourceEnum:SSIEnum
	{
		public ShortCodeSourceEnum()
		{
		}

		public ShortCodeSourceEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// LINE (6) is the last label and the value getLastValue returns; ARS (4) reads "ARS".
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "ICR", "User", "Restrictions", "ARS", "System", "Line"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int ICR = 1;
		public const int USER = 2;
		public const int RESTRICTIONS = 3;
		public const int ARS = 4;
		public const int SYSTEM = 5;
		public const int LINE = 6;
		
		public override int getLastValue()
		{
			return LINE;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
