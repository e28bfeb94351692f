/*
 * Maps the fixed phone keys, codes 1 to 7, plus the invalid code 0 to display names for the
 * SSIEnum base. The table is indexed by code, and getLastValue returns SPEAKER, 7, so the table
 * has 8 entries.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class FixedKeyTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int HOLD = 1;
        public const int TRANSFER = 2;
        public const int CONFERENCE = 3;
        public const int DROP = 4;
        public const int REDIAL = 5;
        public const int MUTE = 6;
        public const int SPEAKER = 7;

        public FixedKeyTypeEnum() : base() {}
        
        public FixedKeyTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Names are the constant names in PascalCase; for example, REDIAL (5) is "Redial". Each
        /// name sits at the index shown in its comment.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid", 
			/*    1 */	"Hold", 
			/*    2 */	"Transfer", 
			/*    3 */	"Conference", 
			/*    4 */	"Drop", 
			/*    5 */	"Redial", 
			/*    6 */	"Mute", 
			/*    7 */	"Speaker"
        };

        override public int getLastValue()
        {
            return SPEAKER;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
