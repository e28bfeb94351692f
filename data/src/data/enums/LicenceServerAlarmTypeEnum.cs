using System;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Enum to represent the underlying values in the LicenceServerAlarmType </summary>
	
	public class LicenceServerAlarmTypeEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_INSTANCES_GRANTED = 4;
		public const int ID_REMOVE_REQUEST_REFUSED = 5;
		public const int ID_UNSUPPORTED_LICENCE_RECEIVED = 6;

		public LicenceServerAlarmTypeEnum():base()
		{
		}
		public LicenceServerAlarmTypeEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// Must stay equal to LICENCE_EXPIRED (3), one less than the four display strings.
			return 3;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}

        /* Enumeration Constants */
        private const long serialVersionUID = 1L;
        public const int ALLOCATE_LICENCE_FAILED = 1;
        public const int FREE_LICENCE_FAILED = 2;
        public const int LICENCE_EXPIRED = 3;
        public const int TYPE_INVALID = 0;

        /* String representations of Enumerations */ 
		public static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "AllocateFailed", "FreeFailed", "LicenseExpired"};
	}
}
