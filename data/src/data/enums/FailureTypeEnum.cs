/*
 * Maps failure types, codes 0 to 3, to display names for the SSIEnum base, using a table indexed
 * by code with 0 as "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class FailureTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int NO_SUCH_USER = 1;
        public const int PASSWORD_WRONG = 2;
        public const int FIRMWARE_UNLICENSED = 3;

        public FailureTypeEnum() : base() {}

        public FailureTypeEnum(Cardinal value) : base(value) {}

        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid",
			/*    1 */	"NoSuchUser",
			/*    2 */	"PasswordWrong", 
            /*    3 */    "FIRMWARE_UNLICENSED"
        };

        /// <summary>
        /// Returns the literal 3 rather than a constant. It equals FIRMWARE_UNLICENSED, so adding a
        /// code means raising this number by hand as well as appending a table entry.
        /// </summary>
        override public int getLastValue()
        {
            return 3;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
