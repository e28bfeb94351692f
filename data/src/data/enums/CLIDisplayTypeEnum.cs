/*
 * Names the 25 CLI display codes, 0 through 24, for the SSIEnum base. The constants give the
 * codes, and the static table gives one name per code in code order. getLastValue reports 24 as
 * the top of the range. Both overrides return the same static array to every instance, so a caller
 * that writes into it changes the names every instance sees.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class CLIDisplayTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int OFF = 1;
        public const int ON = 2;
        public const int UK = 3;
        public const int UK20 = 4;
        /// <summary>
        /// From code 5 up, the codes come in FSK/DTMF pairs for the letters A to J. Letter k (A =
        /// 0) has FSK at 5 + 2k and DTMF at 6 + 2k, so J (k = 9) gives 23 and 24.
        /// </summary>
        public const int FSKA = 5;
        public const int DTMFA = 6;
        public const int FSKB = 7;
        public const int DTMFB = 8;
        public const int FSKC = 9;
        public const int DTMFC = 10;
        public const int FSKD = 11;
        public const int DTMFD = 12;
        public const int FSKE = 13;
        public const int DTMFE = 14;
        public const int FSKF = 15;
        public const int DTMFF = 16;
        public const int FSKG = 17;
        public const int DTMFG = 18;
        public const int FSKH = 19;
        public const int DTMFH = 20;
        public const int FSKI = 21;
        public const int DTMFI = 22;
        public const int FSKJ = 23;
        public const int DTMFJ = 24;

        public CLIDisplayTypeEnum() : base() {}

        public CLIDisplayTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// The index equals the code. The trailing comma after "DTMFJ" adds no entry, so the length
        /// stays 25 = DTMFJ + 1.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid", 
			/*    1 */	"Off", 
			/*    2 */	"On", 
			/*    3 */	"UK", 
			/*    4 */	"UK20", 
			/*    5 */	"FSKA", 
			/*    6 */	"DTMFA", 
			/*    7 */	"FSKB", 
			/*    8 */	"DTMFB", 
			/*    9 */	"FSKC", 
			/*   10 */	"DTMFC", 
			/*   11 */	"FSKD", 
			/*   12 */	"DTMFD", 
			/*   13 */	"FSKE", 
			/*   14 */	"DTMFE", 
			/*   15 */	"FSKF", 
			/*   16 */	"DTMFF", 
			/*   17 */	"FSKG", 
			/*   18 */	"DTMFG", 
			/*   19 */	"FSKH", 
			/*   20 */	"DTMFH", 
			/*   21 */	"FSKI", 
			/*   22 */	"DTMFI", 
			/*   23 */	"FSKJ", 
			/*   24 */	"DTMFJ", 
        };


        override public int getLastValue()
        {
            return DTMFJ;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
