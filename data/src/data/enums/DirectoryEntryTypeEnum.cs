/*
 * Maps directory-entry types, codes 0 to 4, to display names for the SSIEnum base. The table is
 * indexed by code, and getLastValue returns LOCAL_DIRECTORY, 4.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class DirectoryEntryTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int USER = 1;
        public const int HUNT_GROUP = 2;
        /// <summary>
        /// An alias of HUNT_GROUP with the same value, 2, so both spellings reach the table entry
        /// "HuntGroup". It adds no code, so there are still five codes.
        /// </summary>
        public const int HUNTGROUP = HUNT_GROUP;
        public const int LDAP = 3;
        public const int LOCAL_DIRECTORY = 4;

        public DirectoryEntryTypeEnum() : base() {}

        public DirectoryEntryTypeEnum(Cardinal value) : base(value) {}

        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid",
			/*    1 */	"User",
			/*    2 */	"HuntGroup",
			/*    3 */	"LDAP",
			/*    4 */	"LocalDirectory"
        };

        override public int getLastValue()
        {
            return LOCAL_DIRECTORY;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
