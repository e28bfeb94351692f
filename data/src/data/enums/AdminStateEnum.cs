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
			int length = 4;
			System.String[] names = new System.String[length];
			names[0] = "Invalid";
			names[1] = "INSERVICE";
			names[2] = "OOSERVICE";
			names[3] = "MAINTENANCE";
			stringRepresentation = names;
			// Three entries, because the "Invalid" placeholder is left out.
			length = 3;
			System.String[] validNames = new System.String[length];
			validNames[0] = "INSERVICE";
			validNames[1] = "OOSERVICE";
			validNames[2] = "MAINTENANCE";
			valid_stringRepresentation = validNames;
		}
	}
}
