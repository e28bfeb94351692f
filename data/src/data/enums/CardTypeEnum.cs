using System;
using data.basictypes;

namespace data.enums
{
    /// <summary>
    /// Codes 1 to 3 name card roles, with 0 reserved for "Invalid".
    /// </summary>
    public class CardTypeEnum : SSIEnum
    {
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_INTEGRATED = 4;


        private const long serialVersionUID = 1L;
        public const int CARRIER = 1;
        public const int BASE = 2;
        public const int MEZZANINE = 3;

        public CardTypeEnum() : base() {}
        
        public CardTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// This overload takes a plain int in addition to the Cardinal form.
        /// </summary>
        public CardTypeEnum(int value) : base(value) {}

        /// <summary>
        /// The display text for MEZZANINE is "Daughter card", not the constant's name.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid", 
			/*    1 */	"Carrier", 
			/*    2 */	"Base", 
			/*    3 */	"Daughter card", 
        };

        /// <summary>
        /// This is the highest valid code and the last table index (3).
        /// </summary>
        override public int getLastValue()
        {
            return MEZZANINE;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    } 
}
