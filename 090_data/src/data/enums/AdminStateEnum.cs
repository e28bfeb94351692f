using System;
using data.basictypes;
using com.ms.vjsharp.lang;
namespace data.enums
{
	
	/// <summary> Abstract representation of a OM AdminState enum value</summary>
	
	public class AdminStateEnum:SSIEnum
	{
		public AdminStateEnum():base()
		{
		}
		
		public AdminStateEnum(Cardinal value):base(value)
		{
		}
		
		/// <summary> Constructor that sets the enum to the supplied value.
		/// 
		/// </summary>
		/// <param name="value">the enum value
		/// </param>
		public AdminStateEnum(int value):base(value)
		{
		}
		
		/// <summary>
		/// Equals MAINTENANCE (3), one less than the length of stringRepresentation.
		/// </summary>
		public override int getLastValue()
		{
			return 3;
		}
		
		/// <summary>
		/// Returns only the valid names, without "Invalid", so the index is value - 1: INSERVICE is
		/// at 0.
		/// </summary>
		public static System.String[] getsStringRepresentations()
		{
			return valid_stringRepresentation;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		
		/* Enumeration Constants */
		private const long serialVersionUID = 1L;
		
		/// <summary> * Undefined value </summary>
		public const int INVALID = 0;
		public const int INSERVICE = 1;
		public const int OOSERVICE = 2;
		public const int MAINTENANCE = 3;
		
		/* ActiveState String Representations */
		private static readonly System.String[] stringRepresentation;
		
		private static readonly System.String[] valid_stringRepresentation;
		static AdminStateEnum()
		{
			// Four entries, indexed by value, with 0 as the "Invalid" placeholder.
			int tmpVar = 4;
			System.String[] tmpArray = new System.String[tmpVar];
			tmpArray[0] = "Invalid";
			tmpArray[1] = "INSERVICE";
			tmpArray[2] = "OOSERVICE";
			tmpArray[3] = "MAINTENANCE";
			stringRepresentation = tmpArray;
			// Three entries, because the "Invalid" placeholder is left out.
			tmpVar = 3;
			System.String[] tmpArray1 = new System.String[tmpVar];
			tmpArray1[0] = "INSERVICE";
			tmpArray1[1] = "OOSERVICE";
			tmpArray1[2] = "MAINTENANCE";
			valid_stringRepresentation = tmpArray1;
		}
	}
}
