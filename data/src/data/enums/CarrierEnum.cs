/*
 * Maps carrier codes 1 to 4 to display names for the SSIEnum base. The table is indexed by code,
 * its entry 0 is "Invalid", and its last index, 4, matches getLastValue.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class CarrierEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int AT_T = 1;
        public const int SPRINT = 2;
        public const int WORLDCOM = 3;
        public const int LOCAL = 4;

        public CarrierEnum() : base() {}
        
        public CarrierEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// This table has no index comments, so position alone ties each name to its code.
        /// Reordering the entries changes which carrier a code is shown as.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid", 
            "AT&T", 
            "Sprint", 
            "Worldcom", 
            "Local"
        };

        override public int getLastValue()
        {
            return LOCAL;
        }

        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
