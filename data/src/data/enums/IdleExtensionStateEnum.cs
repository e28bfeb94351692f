/*
 * Maps idle extension states, codes 1 to 16, to display names for the SSIEnum base. The table is
 * indexed by code and its entry 0 is "Invalid". getLastValue returns DO_NOT_DISTURB, 16, so the
 * table has 17 entries.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class IdleExtensionStateEnum : SSIEnum
    {
        private const long serialVersionUID = 1L;
        public const int NORMAL = 1;
        public const int OUT_OF_SERVICE = 2;
        public const int BUSY_WRAP = 3;
        public const int BUSY = 4;
        public const int DISCONNECT = 5;
        public const int NU = 6;
        public const int NO_ACCOUNT_CODE = 7;
        public const int NO_AUTH_CODE = 8;
        public const int INCOMPATIBLE = 9;
        public const int CALL_REJECTED = 10;
        public const int CALL_BARRED = 11;
        public const int MISSED_PICKUP = 12;
        /// <summary>
        /// INVALID is code 13, not 0, and its name "Invalid" also appears at index 0. The text
        /// alone therefore cannot tell code 0 from code 13.
        /// </summary>
        public const int INVALID = 13;
        public const int IDLE_UNKNOWN = 14;
        public const int AFTER_CALL_WORK = 15;
        /// <summary>
        /// An alias of AFTER_CALL_WORK: both are 15 and share the table entry "AfterCallWork".
        /// </summary>
        public const int ACW = AFTER_CALL_WORK;
        public const int DO_NOT_DISTURB = 16;

        public IdleExtensionStateEnum() : base() {}
        public IdleExtensionStateEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Several names differ from their constants: BUSY_WRAP (3) is "BusyWrapUp", DISCONNECT (5)
        /// is "Disconnected" and NO_AUTH_CODE (8) is "NoAuthcode".
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid", 
			/*    1 */	"Normal", 
			/*    2 */	"OutOfService", 
			/*    3 */	"BusyWrapUp", 
			/*    4 */	"Busy", 
			/*    5 */	"Disconnected", 
			/*    6 */	"NU", 
			/*    7 */	"NoAccountCode", 
			/*    8 */	"NoAuthcode", 
			/*    9 */	"Incompatible", 
			/*   10 */	"CallRejected", 
			/*   11 */	"CallBarred", 
			/*   12 */	"MissedPickup", 
			/*   13 */	"Invalid", 
			/*   14 */	"IdleUnknown", 
			/*   15 */	"AfterCallWork", 
			/*   16 */	"DoNotDisturb"
        };

        override public int getLastValue()
        {
            return DO_NOT_DISTURB;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    } 
}
