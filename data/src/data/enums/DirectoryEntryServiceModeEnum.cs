/*
 * Maps directory-entry service modes, codes 0 to 3, to display names for the SSIEnum base. The
 * table is indexed by code, and getLastValue returns NIGHT_SERVICE, 3, so the table length is 4.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class DirectoryEntryServiceModeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int OUT_OF_SERVICE = 1;
        public const int IN_SERVICE = 2;
        public const int NIGHT_SERVICE = 3;

        public DirectoryEntryServiceModeEnum() : base() {}
        
        public DirectoryEntryServiceModeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Each name is its constant name in PascalCase, placed at the index equal to the
        /// constant's value.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid", // 0
            "OutOfService", // 1
            "InService", // 2
            "NightService" // 3
        };

        override public int getLastValue()
        {
            return NIGHT_SERVICE;
        }

        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
