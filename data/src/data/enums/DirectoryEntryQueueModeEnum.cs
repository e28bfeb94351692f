/*
 * Maps directory-entry queue modes, codes 0 to 3, to display names for the SSIEnum base. The table
 * is indexed by code, and getLastValue returns ON_ALERTING, 3.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class DirectoryEntryQueueModeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int QUEUING_OFF = 1;
        public const int ON_ANSWER = 2;
        public const int ON_ALERTING = 3;

        public DirectoryEntryQueueModeEnum() : base() {}
        
        public DirectoryEntryQueueModeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Some display names differ from the constant names: ON_ANSWER (2) shows as
        /// "AssignOnAgentAnswer" and ON_ALERTING (3) as "AssignOnAgentAlert".
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid", // 0
            "QueuingOff", // 1
            "AssignOnAgentAnswer", // 2
            "AssignOnAgentAlert" // 3
        };

        override public int getLastValue()
        {
            return ON_ALERTING;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
