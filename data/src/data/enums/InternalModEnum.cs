/*
 * Defines internal module codes and display names for the SSIEnum base. Codes 1 to 23 have entries
 * in a table indexed by code, with 0 as "Invalid", and getLastValue returns COMBO, 23. The ID_
 * constants continue the numbering at 24 to 35 but have no table entries, so they lie outside the
 * range the overrides report.
 */
using System;
using data.basictypes;

namespace data.enums
{


    public class InternalModEnum : SSIEnum
    {
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_EXPRESSROUTE = 24;
		public const int ID_FFILESERVER = 25;
		public const int ID_GATEWAY = 26;
		public const int ID_NNM = 27;
		public const int ID_RESERVED_BLADE_SLOT = 28;
		public const int ID_RESERVED_FOR_FUTURE_USE_16 = 29;
		public const int ID_RESERVED_FOR_FUTURE_USE_19 = 30;
		public const int ID_RESERVED_FOR_FUTURE_USE_20 = 31;
		public const int ID_RESERVED_FOR_FUTURE_USE_21 = 32;
		public const int ID_RESERVED_FOR_FUTURE_USE_26 = 33;
		public const int ID_TELEPHONY_MODULE = 34;
		/// <summary>
		/// The ID_ run ends here at 35. Each ID_ value is 24 plus its position in the list counting
		/// from zero; for example, ID_NNM is fourth, so it is 27.
		/// </summary>
		public const int ID_VPNMOD3BD = 35;

        private const long serialVersionUID = 1L;

        public const int EMPTY = 1;
        public const int ATM4 = 2;
        public const int ATM4U = 3;
        public const int T1 = 4;
        /// <summary>
        /// Single and dual variants of a line type take adjacent codes: T1 4 and DUAL_T1 5, E1 6
        /// and DUAL_E1 7, E1R2 8 and DUAL_E1R2 9, J1 11 and DUAL_J1 12.
        /// </summary>
        public const int DUAL_T1 = 5;
        public const int E1 = 6;
        public const int DUAL_E1 = 7;
        public const int E1R2 = 8;
        public const int DUAL_E1R2 = 9;
        public const int QUAD_BRI = 10;
        public const int J1 = 11;
        public const int DUAL_J1 = 12;
        public const int INDEX = 13;
        /// <summary>
        /// DUAL_BRI is 14 and does not sit beside QUAD_BRI at 10.
        /// </summary>
        public const int DUAL_BRI = 14;
        public const int POT_PHONES = 15;
        public const int DS_PHONES = 16;
        public const int VCM = 17;
        public const int MODEM = 18;
        public const int UNIVERSAL_PRI = 19;
        public const int DUAL_UNIVERSAL_PRI = 20;
        public const int FOUR_PORT_EXPANSION = 21;
        public const int ETR = 22;
        public const int COMBO = 23;

        public InternalModEnum() : base() {}


        public InternalModEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Some names do not match their constants: INDEX (13) shows as "INDeX" and ETR (22) as
        /// "ETRPhones". The index comments give each entry's code.
        /// </summary>
        static readonly System.String[] stringRepresentation = {
			/*   0 */	"Invalid", 
			/*   1 */	"Empty", 
			/*   2 */	"ATM4", 
			/*   3 */	"ATM4U", 
			/*   4 */	"T1", 
			/*   5 */	"DualT1", 
			/*   6 */	"E1", 
			/*   7 */	"DualE1", 
			/*   8 */	"E1R2", 
			/*   9 */	"DualE1R2", 
			/*  10 */	"QuadBRI", 
			/*  11 */	"J1", 
			/*  12 */	"DualJ1", 
			/*  13 */	"INDeX", 
			/*  14 */	"DualBRI", 
			/*  15 */	"POTPhones",
            /*  16 */	"DSPhones",
            /*  17 */   "VCM",
            /*  18 */   "Modem",
            /*  19 */   "UniversalPRI",
            /*  20 */   "DualUniversalPRI",
            /*  21 */   "FourPortExpansion",
            /*  22 */   "ETRPhones",
            /*  23 */   "Combo"
        };

        /// <summary>
        /// Returns 23, so the 24-entry table covers codes 0 to 23 and the ID_ codes from 24 up lie
        /// past its end.
        /// </summary>
        override public int getLastValue()
        {
            return COMBO;
        }

        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
