/*
 * Maps the reasons an item is disabled, codes 0 to 2, to display names for the SSIEnum base.
 * getLastValue returns UNSUPPORTED, 2, which is the table's last index.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class DisabledReasonEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int UNLICENSED = 1;
        public const int UNSUPPORTED = 2;

        public DisabledReasonEnum() : base() {}
        
        public DisabledReasonEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Holds three entries, each at the index equal to its code, with index 0 for TYPE_INVALID.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid", // 0
            "Unlicensed",	// 1
            "Unsupported" // 2
        };

        override public int getLastValue()
        {
            return UNSUPPORTED;
        }

        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
