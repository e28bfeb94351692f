/*
 * Maps digital trunk types, codes 1 to 8, to display names for the SSIEnum base. The table is
 * indexed by code with 0 as "Invalid", and getLastValue returns BRI, 8, so the table has 9
 * entries.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class DigitalTrunkTypeEnum : SSIEnum
    {
        private const long serialVersionUID = 1L;
        public const int E1 = 1;
        public const int E1R2 = 2;
        public const int E1R2Q931 = 3;
        public const int T1CAS = 4;
        /// <summary>
        /// T1PRI is declared before T1Q931 but has the higher code, 6 against 5. The table follows
        /// code order, so "T1Q931" sits at index 5 and "T1PRI" at index 6.
        /// </summary>
        public const int T1PRI = 6;
        public const int T1Q931 = 5;
        public const int J1 = 7;
        public const int BRI = 8;

        public DigitalTrunkTypeEnum() : base() {}

        public DigitalTrunkTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Each name equals its constant name and sits at the index equal to the constant's value.
        /// </summary>
        private static readonly String[] stringRepresentation = {
            "Invalid",	// 0
            "E1",	// 1
            "E1R2",	// 2
            "E1R2Q931",	// 3
            "T1CAS",	// 4
            "T1Q931", // 5
            "T1PRI", // 6
            "J1", // 7
            "BRI"  // 8
        };
        
        override public int getLastValue()
        {
            return BRI;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
