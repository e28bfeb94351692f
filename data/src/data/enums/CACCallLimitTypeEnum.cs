using System;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Enum to represent the underlying values in the CACCallLimitType </summary>
	
	public class CACCallLimitTypeEnum:SSIEnum
	{
		public CACCallLimitTypeEnum():base()
		{
		}
		public CACCallLimitTypeEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			// Must stay equal to INTERNAL_CALL_LIMIT (3). The string order follows the values, not
			// the order of the declarations.
			return 3;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}

        /* Enumeration Constants */
        private const long serialVersionUID = 1L;
        public const int TOTAL_CALL_LIMIT = 1;
        public const int EXTERNAL_CALL_LIMIT = 2;
        public const int INTERNAL_CALL_LIMIT = 3;
        public const int TYPE_INVALID = 0;

        /* String representations of Enumerations */ 
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "Total", "External", "Internal"};
	}
}
