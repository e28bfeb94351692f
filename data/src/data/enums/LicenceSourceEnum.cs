/*
 * Names the licence sources from 0 (Invalid) to 4 (Virtual). SSIEnum does the range check and the
 * name lookup.
 */
using System;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Enum to represent the possible sources of a licence </summary>
	
	public class LicenceSourceEnum:SSIEnum
	{
		public LicenceSourceEnum():base()
		{
		}
		public LicenceSourceEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// Equal to 4, the last index of the five-entry array; any value above 4 shows as
			// "Invalid".
			return VIRTUAL;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		
		private const long serialVersionUID = 1L;
		
		/// <summary> Undefined value</summary>
		public const int TYPE_INVALID = 0;
		public const int ADI = 1;
		public const int FILE = 2;
		public const int WEBLM = 3;
		public const int VIRTUAL = 4;
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "ADI", "File", "WebLM", "Virtual"};
	}
}
