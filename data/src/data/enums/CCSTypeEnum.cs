/*
 * Maps the CCS type codes 1 to 6 to display names for the SSIEnum base through two overrides.
 * getLastValue gives the highest code, and getStringRepresentations gives a table indexed by code,
 * with entry 0 reserved for "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class CCSTypeEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int ETSI = 1;
        public const int AUS_T013 = 2;
        public const int QSIG_A = 3;
        public const int QSIG_B = 4;
        public const int ETSI_CHI = 5;
        public const int S_BUS = 6;

        public CCSTypeEnum() : base() {}
        
        public CCSTypeEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Entry N names code N, so the table holds getLastValue() + 1 = 7 entries. A new code
        /// needs its name appended here and getLastValue raised to match.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
             "Invalid", // 0
             "ETSI", // 1
             "AusT013", // 2
             "QsigA", // 3
             "QSigB", // 4
             "ETSI CHI", // 5
             "S-BUS" // 6
        };

        override public int getLastValue()
        {
            return S_BUS;
        }

        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
