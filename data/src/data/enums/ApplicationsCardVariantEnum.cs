/*
 * Names the ApplicationsCardVariant values from 0 (Invalid) to 5 (Errored). SSIEnum checks the
 * range against getLastValue and shows out-of-range values as "Invalid".
 */
using System;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Enum to represent the underlying values in the ApplicationCardVariant </summary>
	
	
	public class ApplicationsCardVariantEnum:SSIEnum
	{
		public ApplicationsCardVariantEnum():base()
		{
		}
		public ApplicationsCardVariantEnum(Cardinal type):base(type)
		{
		}
		
		/// <summary>
		/// Equal to ERRORED; for example, value 5 reads names[5] "Errored", while 6 reads names[0].
		/// </summary>
		public override int getLastValue()
		{
			return 5;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}

        /* Enumeration Constants */
		private const long serialVersionUID = 1L;
		public const int INVALID = 0;
		public const int GENERIC = 1;
		public const int PREFERRED_EDITION = 2;
		public const int UNKNOWN = 3;
		public const int EXCESS = 4;
		public const int ERRORED = 5;
		
		/* String representations of Enumerations */ 
		private static readonly System.String[] stringRepresentation;
		static ApplicationsCardVariantEnum()
		{
			// ERRORED + 1 gives 6 slots, one for each constant from 0 to 5.
			int length = ERRORED + 1;
			System.String[] names = new System.String[length];
			names[0] = "Invalid";
			names[1] = "Generic";
			names[2] = "PreferredEdition";
			names[3] = "Unknown";
			names[4] = "Excess";
			names[ERRORED] = "Errored";
			stringRepresentation = names;
		}
	}
}
