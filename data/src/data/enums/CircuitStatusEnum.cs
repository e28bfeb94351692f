/*
 * Maps circuit states, codes 1 to 5, to names for the SSIEnum base. getStringRepresentations
 * returns a table indexed by code with 0 as "Invalid", and getLastValue returns UP, 5, the last
 * valid index.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class CircuitStatusEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        /// <summary>
        /// Codes start at 1 because 0 is kept for the "Invalid" entry in the table. No constant
        /// here has the value 0.
        /// </summary>
        public const int OUT_OF_SERVICE = 1;
        public const int DOWN = 2;
        public const int LOCAL_LOOPBACK = 3;
        public const int REMOTE_LOOPBACK = 4;
        public const int UP = 5;

        public CircuitStatusEnum() : base() {}
        
        public CircuitStatusEnum(Cardinal value) : base(value) {}

        private static readonly System.String[] stringRepresentation = {
            "Invalid", // 0
            "OutOfService", // 1
            "Down", // 2
            "LocalLoopback", // 3
            "RemoteLoopback", // 4
            "Up" // 5
        };

        override public int getLastValue()
        {
            return UP;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }


    }
}
