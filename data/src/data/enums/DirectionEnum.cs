/*
 * Maps the two message directions, codes 1 and 2, plus the invalid code 0 to display names for the
 * SSIEnum base. getLastValue returns FROM_SWITCH, 2, which is the table's last index.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class DirectionEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int TO_SWITCH = 1;
        public const int FROM_SWITCH = 2;

        public DirectionEnum() : base() {}

        public DirectionEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Index 0 matches TYPE_INVALID, so every declared constant has a name.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid",			// 0
            "ToSwitch",			// 1
            "FromSwitch"			// 2
        };
        
        override public int getLastValue()
        {
            return FROM_SWITCH;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
