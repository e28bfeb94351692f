using data.basictypes;

namespace data.enums
{
    public class TrunkTestTypeEnum : SSIEnum {
        private const long                serialVersionUID = 1L;
        public const int                  NONE             = 1;
        public const int                  PRBS_15          = 2;
        public const int                  PRBS_20          = 3;
        /// <summary>
        /// Slot 0 is "Invalid" and has no constant of its own. NONE (1), PRBS_15 (2) and PRBS_20
        /// (3) index their own texts, so there are four entries.
        /// </summary>
        private static readonly string[]  stringRepresentation;

        static TrunkTestTypeEnum() {
            stringRepresentation    = new string[] { "Invalid", "None", "Pseudo-random 15 bit", "Pseudo-random 20 bit" };
        }

        /**
         * Default Constructor
         */
        public TrunkTestTypeEnum() : base() {
        }

        /**
         * Constructor with cardinal value
         * 
         * @param value
         */
        public TrunkTestTypeEnum(Cardinal value) : base(value) {
        }

        /**
         * Constructor with int value
         * 
         * @param value
         */
        public TrunkTestTypeEnum(int value) {
            setValue(value);
        }

        /**
         * Determine the last valid literal value for the enum
         * 
         * @return last literal value in the enum
         */
        public override int getLastValue() {
            // Hard-coded to the value of PRBS_20, so adding a pattern type means raising this,
            // adding the constant and appending its text at the matching index.
            return 3;
        }

        /**
         * Get the array of String containing all string representations
         * 
         * @return array of String containing the string representations
         */
        public static string[] getsStringRepresentations() {
            return stringRepresentation;
        }

        /**
         * Get the array of String containing all string representations
         * 
         * @return array of String containing the string representations
         */
        public override string[] getStringRepresentations() {
            return stringRepresentation;
        }

    }
}
