/*
 * Gives the ActiveStatus values 0 to 4 names, for example, 3 maps to "Backup". SSIEnum uses
 * getLastValue to check the range and to look up the name, and it shows any value outside 1 to 4
 * as "Invalid".
 */
using System;
using com.ms.vjsharp.lang;
using data.basictypes;
namespace data.enums
{
	
/// <summary> Enum to represent the underlying values in the ActiveStatus </summary>
	
	public class ActiveStatusEnum:SSIEnum
	{
		public ActiveStatusEnum():base()
		{
		}
		/// <summary>
		/// The base setValue logs a warning when the value is 0, greater than 4 or a special
		/// Cardinal marker.
		/// </summary>
		public ActiveStatusEnum(Cardinal value):base(value)
		{
		}
		
		/// <summary>
		/// Equal to UNKNOWN, the highest constant, and the last index of stringRepresentation.
		/// </summary>
		public override int getLastValue()
		{
			return 4;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}

        public const int ACTIVE = 1;
        public const int INACTIVE = 2;

        private const long serialVersionUID = 1L;
        /* Enumeration Constants */
		
		public const int TYPE_INVALID = 0;
		public const int BACKUP = 3;
		public const int UNKNOWN = 4;
		
		/* String representations of Enumerations */ 
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "Active", "Inactive", "Backup", "Unknown"};
	}
}
