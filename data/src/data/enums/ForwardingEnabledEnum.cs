/*
 * Maps forwarding kinds, codes 0 to 4, to display names for the SSIEnum base. The table is indexed
 * by code, and getLastValue returns FOLLOW_ME, 4.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class ForwardingEnabledEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        /// <summary>
        /// These codes are separate from FeatureIdEnum's forwarding codes. For example,
        /// UNCONDITIONAL here is 3, while FORWARD_UNCONDITIONAL_ON there is 1.
        /// </summary>
        public const int ON_NO_ANSWER = 1;
        public const int ON_BUSY = 2;
        public const int UNCONDITIONAL = 3;
        public const int FOLLOW_ME = 4;

        public ForwardingEnabledEnum() : base() {}
        
        public ForwardingEnabledEnum(Cardinal value) : base(value) {}

        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid",
			/*    1 */	"OnNoAnswer",
			/*    2 */	"OnBusy",
			/*    3 */	"Unconditional",
			/*    4 */	"FollowMe"
        };

        override public int getLastValue()
        {
            return FOLLOW_ME;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
