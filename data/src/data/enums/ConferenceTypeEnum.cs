/*
 * Maps conference types, codes 0 to 3, to display names for the SSIEnum base. TYPE_INVALID names
 * the code 0 that the table marks "Invalid", and getLastValue returns AD_HOC, 3, the table's last
 * index.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class ConferenceTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int MEET_ME = 1;
        public const int POWER_CONF = 2;
        public const int AD_HOC = 3;

        public ConferenceTypeEnum() : base() {}

        public ConferenceTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Holds four entries, one for each code from 0 to 3, in code order.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid", // 0
            "MeetMe", // 1
            "PowerConf", // 2
            "AdHoc" // 3
        };

        override public int getLastValue()
        {
            return AD_HOC;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
