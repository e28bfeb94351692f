/*
 * Names the CallFailureCause values from 0 to 4. SSIEnum turns the held Cardinal into one of these
 * names through getLastValue and getStringRepresentations.
 */
using System;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Enum to represent the underlying values in the CallFailureCause. </summary>
	
	
	public class CallFailureCauseEnum:SSIEnum
	{
		public CallFailureCauseEnum():base()
		{
		}
		public CallFailureCauseEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// Equal to UNSPECIFIED; the array has 5 entries, so index 4 is the highest it can
			// read, and a value of 5 shows as "Invalid".
			return 4;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}

        /* Enumeration Constants */
        private const long serialVersionUID = 1L;

        public const int TYPE_INVALID = 0;
        public const int CALL_BARRED = 1;
        public const int CALL_REJECTED = 2;
        public const int NO_CHANNEL = 3;
        public const int UNSPECIFIED = 4;
		
		/* String representations of Enumerations */ 
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "CallBarred", "CallRejected", "NoChannel", "Unspecified"};
	}
}
