/*
 * Maps controller types, codes 0 to 2, to display names for the SSIEnum base. The table is indexed
 * by code, and getLastValue returns SPECIAL, 2.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class ControllerTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int INTEGRATED_MANAGEMENT = 1;
        public const int SPECIAL = 2;

        public ControllerTypeEnum() : base() {}
        
        public ControllerTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// The last entry has no index comment but sits at index 2, which is the value of SPECIAL.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid", // 0
            "IntegratedManagement", // 1
            "Special"
        };

        override public int getLastValue()
        {
            return SPECIAL;
        }

        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
