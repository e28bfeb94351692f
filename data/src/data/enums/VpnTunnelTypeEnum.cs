/*
 * Lists the VPN tunnel type codes 0 to 3 and gives the SSIEnum base class the highest code and a
 * name table whose positions match the constants.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class VpnTunnelTypeEnum : SSIEnum
    {
        private const long serialVersionUID = 1L;

        public const int TYPE_INVALID = 0x0000;
        public const int IPSecDES = 0x0001;
        public const int IPSec3DES = 0x0002;
        public const int L2TP = 0x0003;

        private static readonly String[] stringRepresentation = {
            "Invalid",
            "IPSecDES",
            "IPSec3DES",
            "L2TP"
        };

        public VpnTunnelTypeEnum()
            : base()
        {
        }

        public VpnTunnelTypeEnum(Cardinal value)
            : base(value)
        {
        }

        /// <summary>
        /// L2TP (3) is the last of the four name table entries.
        /// </summary>
        public override int getLastValue()
        {
            return L2TP;
        }

        public override String[] getStringRepresentations()
        {
            return stringRepresentation;
        }
    }
}
