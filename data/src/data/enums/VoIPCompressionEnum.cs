/*
 * Lists the voice compression codes as integer constants from 0 to 15 and gives the SSIEnum base
 * class the highest code and a name table to work with.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class VoIPCompressionEnum : SSIEnum
    {
        private const long serialVersionUID = 1L;

        public const int TYPE_INVALID = 0x0000;
        public const int AUTO = 0x0001;
        public const int VoIP64TRANSPARENT = 0x0002;
        public const int G711A = 0x0003;
        public const int G711MU = 0x0004;
        public const int G729A = 0x0005;
        public const int G729SIMPLE = 0x0006;
        public const int ADPCM32 = 0x0007;
        public const int ADPCM16 = 0x0008;
        public const int NETCODER8 = 0x0009;
        public const int G7231 = 0x000a;
        public const int Transparent32 = 0x000b;
        public const int Transparent16 = 0x000c;
        public const int T38FAXDATA = 0x000d;
        public const int G711FAXDATA = 0x000e;
        public const int G722_64K = 0x000f;

        /// <summary>
        /// Entries line up with the constants by position: entry n names the constant equal to n,
        /// so G711A (3) sits at index 3. Adding a code needs its name at the matching position and
        /// an updated getLastValue, or names and codes drift apart.
        /// </summary>
        private static readonly String[] stringRepresentation = {
            "Invalid",
            "Auto",
            "64transparent",
            "G711A",
            "G711Mu",
            "G729A",
            "G729simple",
            "ADPCM32",
            "ADPCM16",
            "Netcoder8",
            "G7231",
            "transparent32",
            "transparent16",
            "T38FaxData",
            "G711FAXDATA",
            "G722_64K"
        };

        public VoIPCompressionEnum()
            : base()
        {
        }

        public VoIPCompressionEnum(Cardinal value)
            : base(value)
        {
        }

        /// <summary>
        /// G722_64K (15) is the highest code and matches the last of the table's 16 entries,
        /// indices 0 to 15.
        /// </summary>
        public override int getLastValue()
        {
            return G722_64K;
        }

        public override String[] getStringRepresentations()
        {
            return stringRepresentation;
        }
    }
}
