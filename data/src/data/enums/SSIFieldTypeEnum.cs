/*
 * Names the kinds of field value as codes 0 to 14, and each constant equals the position of its
 * label in stringRepresentation.
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class SSIFieldTypeEnum:SSIEnum
	{
		public SSIFieldTypeEnum()
		{
		}
		public SSIFieldTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// Unlike most of these tables, index 0 is a real kind, "Cardinal", not "Invalid", and
		/// SSI_STRING (8) reads the lowercase "string".
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Cardinal", "Subrange", "Enumeration", "ElapsedTime", "SwitchTime", "AbsoluteTime", "IPAddress", "MACAddress", "string", "KeypadSequence", "Existence", "Implicit", "ObjectReference", "GUID", "FieldId"};
		private const long serialVersionUID = 1L;
		public const int SSI_CARDINAL = 0;
		public const int SSI_SUBRANGE = 1;
		public const int SSI_ENUM = 2;
		public const int SSI_ELAPSED_TIME = 3;
		public const int SSI_SWITCH_TIME = 4;
		public const int SSI_ABSOLUTE_TIME = 5;
		public const int SSI_IPADDRESS = 6;
		public const int SSI_MACADDRESS = 7;
		public const int SSI_STRING = 8;
		public const int SSI_KEYPAD = 9;
		public const int SSI_EXISTENCE = 10;
		public const int SSI_IMPLICIT = 11;
		public const int SSI_OBJECT_REF = 12;
		public const int SSI_GUID = 13;
		public const int SSI_FIELD_ID = 14;
		
		/// <summary>
		/// SSI_FIELD_ID (14) is the top code and the last label, so a new field kind must be
		/// appended to the table and returned here.
		/// </summary>
		public override int getLastValue()
		{
			return SSI_FIELD_ID;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
