/*
 * Defines connection type codes and display names for the SSIEnum base. Codes 0 to 12 each have a
 * table entry, and getLastValue returns 12, the top of that range. The ID_ constants, 13 to 23,
 * continue the numbering past SOFTWARE_UPGRADE but have no table entries, so they lie outside the
 * range the overrides report.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class ConnectionTypeEnum : SSIEnum
    {
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_BACKUP_CONTROL_AGENT = 13;
		public const int ID_COSEC = 14;
		public const int ID_EMERGENCY_PORT_TX = 15;
		public const int ID_ESM_MANAGER = 16;
		public const int ID_FTP = 17;
		public const int ID_NAT_TRANSFILE = 18;
		public const int ID_PASSPHRASE_MANAGER = 19;
		public const int ID_SSH = 20;
		public const int ID_TELNET = 21;
		public const int ID_TELNET_WEB_INTERFACE = 22;
		public const int ID_WEB_INTERFACE = 23;


        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int MANAGER = 1;
        public const int MONITOR = 2;
        public const int SSA = 3;
        public const int RAS = 4;
        public const int VOICEMAILBOX = 5;
        public const int VO_IP_EXTENSION = 6;
        public const int SNMP = 7;
        public const int USER = 8;
        public const int DELTA_SERVER = 9;
        public const int VOICEMAIL_SYSTEM = 10;
        public const int PC_PARTNER = 11;
        /// <summary>
        /// This is the highest named code and the value getLastValue returns. The ID_ constants
        /// start one above it, at 13.
        /// </summary>
        public const int SOFTWARE_UPGRADE = 12;

        public ConnectionTypeEnum() : base() {}
        
        public ConnectionTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Entry 12, "Software Upgrade", contains a space, while the other names are single words.
        /// The index comments show which code each name belongs to.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid",
			/*    1 */	"Manager",
			/*    2 */	"Monitor",
			/*    3 */	"SSA",
			/*    4 */	"RAS",
			/*    5 */	"Voicemailbox",
			/*    6 */	"VoIPExtension",
			/*    7 */	"SNMP",
			/*    8 */	"User",
			/*    9 */	"DeltaServer",
			/*   10 */	"VoicemailSystem",
			/*   11 */	"PCPartner", 
            /*   12 */   "Software Upgrade"
        };

        /// <summary>
        /// Returns 12, so the table length of 13 equals getLastValue() + 1.
        /// </summary>
        override public int getLastValue()
        {
            return SOFTWARE_UPGRADE;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
