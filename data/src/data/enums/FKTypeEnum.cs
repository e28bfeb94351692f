/*
 * Maps FK types, codes 0 to 2, to display names for the SSIEnum base. The table is indexed by
 * code, and getLastValue returns LOCAL_DONGLE, 2.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class FKTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int PC = 1;
        public const int LOCAL_DONGLE = 2;

        public FKTypeEnum() : base() {}
        
        public FKTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// The index comments give each code, and the length 3 equals LOCAL_DONGLE + 1.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            /*   0 */ "Invalid",
            /*   1 */ "PC",
            /*   2 */ "LocalDongle"
        };

        override public int getLastValue()
        {
            return LOCAL_DONGLE;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }


    }
}
