/*
 * Names the BootLocation values from 0 to 4, with "Invalid" at index 0. It is one of the few enums
 * here that can also be built from a plain int.
 */
using System;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Enum to represent the underlying values in the BootLocation </summary>
	
	
	public class BootLocationEnum:SSIEnum
	{
		public BootLocationEnum():base()
		{
		}
		public BootLocationEnum(Cardinal type):base(type)
		{
		}
		/// <summary>
		/// Wraps the int in a Cardinal through SSIEnum.setValue, which logs a warning for anything
		/// outside 1 to 4.
		/// </summary>
		public BootLocationEnum(int value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// Matches OPTIONAL_BACKUP and the last of the five names.
			return 4;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/* Enumeration Constants */
		private const long serialVersionUID = 1L;
		
		public const int TYPE_INVALID = 0;
		public const int SYSTEM_PRIMARY = 1;
		public const int SYSTEM_BACKUP = 2;
		public const int OPTIONAL_PRIMARY = 3;
		public const int OPTIONAL_BACKUP = 4;

        /* String representations of Enumerations */ 
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "SystemPrimary", "SystemBackup", "OptionalPrimary", "OptionalBackup"};
	}
}
