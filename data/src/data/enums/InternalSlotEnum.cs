using System;
using data.basictypes;

namespace data.enums
{
    /// <summary>
    /// There are two base slots, A and B, plus 0 for invalid.
    /// </summary>
    public class InternalSlotEnum : SSIEnum
    {        
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int OPTIONAL_CHANNEL_HYBRID = 3;
		public const int SERVICE_ANALYSIS_CHANNEL = 4;

        private const long serialVersionUID = 1L;
        public const int BASE_SLOT_A = 1;
        public const int BASE_SLOT_B = 2;

        public InternalSlotEnum() : base() {}

        public InternalSlotEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// This overload takes a plain int in addition to the Cardinal form.
        /// </summary>
        public InternalSlotEnum(int value) : base(value) {}
                
        /// <summary>
        /// Index equals slot code: 1 shows "Slot: A" and 2 shows "Slot: B".
        /// </summary>
        private static readonly String[] stringRepresentation = {
			/*  0 */	"Invalid", 
			/*  1 */	"Slot: A", 
			/*  2 */	"Slot: B"
        };

        /// <summary>
        /// This is the highest valid code, 2.
        /// </summary>
        override public int getLastValue()
        {
            return BASE_SLOT_B;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
