/*
 * Maps network interface types, codes 0 to 5, to display names for the SSIEnum base. The table is
 * indexed by code, and getLastValue returns LOGICAL_LAN, 5, which is the last index.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class InterfaceTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int LAN = 1;
        public const int PHYSICAL_WAN = 2;
        public const int VIRTUAL_WAN = 3;
        public const int DIAL_UP = 4;
        /// <summary>
        /// LOGICAL_LAN takes the next free code, 5, after DIAL_UP. Its table entry therefore
        /// follows "DialUp" rather than sitting beside "LAN".
        /// </summary>
        public const int LOGICAL_LAN = 5;

        public InterfaceTypeEnum() : base() {}

        public InterfaceTypeEnum(Cardinal value) : base(value) {}

        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid", 
			/*    1 */	"LAN", 
			/*    2 */	"PhysicalWAN", 
			/*    3 */	"VirtualWAN", 
			/*    4 */	"DialUp",
            /*    5 */	"LogicalLAN"
        };

        override public int getLastValue()
        {
            return LOGICAL_LAN;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
