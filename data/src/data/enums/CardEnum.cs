/*
 * Maps card slot contents, codes 1 to 5, to display names for the SSIEnum base. The name table is
 * indexed by code with 0 as "Invalid", and getLastValue returns 5, so the table length is 6.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class CardEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int EMPTY = 1;
        public const int UNSUPPORTED = 2;
        public const int COMPACT_FLASH_64M = 3;
        public const int WIFI_GALDEVIA_11B = 4;
        public const int COMPACT_FLASH_512M = 5;

        public CardEnum() : base() {}
        
        public CardEnum(Cardinal type) : base(type) {}

        /// <summary>
        /// Names may contain spaces and use different wording from the constant names; for example,
        /// code 2 UNSUPPORTED shows as "Unsupported device".
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid", // 0
            "Empty", // 1
            "Unsupported device", // 2
            "Compact flash 64M", // 3
            "WiFi Galdevia 11b", // 4
            "Compact flash 512M" // 5
        };

        override public int getLastValue()
        {
            return COMPACT_FLASH_512M;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }

}
