using data.basictypes;

namespace data.enums
{
    /**
     * Class representing enum values for the PRBS synchronisation status for a
     * trunk test
     */
    public class TrunkTestPRBSSyncStatusEnum : SSIEnum {
        private const long                serialVersionUID = 1L;
        public const int                  lostSync         = 1;
        public const int                  InSync           = 2;
        /// <summary>
        /// Indexed by value. Slot 0 holds the invalid text, so lostSync (1) and InSync (2) each
        /// land on their own text, and the length is always getLastValue() plus one.
        /// </summary>
        private static readonly string[]  stringRepresentation;

        static TrunkTestPRBSSyncStatusEnum() {
            stringRepresentation    = new string[] { "invalid", "lost synchronisation", "Synchronised" };
        }

        /**
         * Default Constructor
         */
        public TrunkTestPRBSSyncStatusEnum() : base() {
        }

        /**
         * Constructor with cardinal value
         * 
         * @param value
         */
        public TrunkTestPRBSSyncStatusEnum(Cardinal value) : base(value) {
        }

        /**
         * Constructor with int value
         * 
         * @param value
         */
        public TrunkTestPRBSSyncStatusEnum(int value) {
            // Unlike the Cardinal constructor, this one runs the default base constructor first
            // and then sets the value.
            setValue(value);
        }

        /**
         * Determine the last valid literal value for the enum
         * 
         * @return last literal value in the enum
         */
        public override int getLastValue() {
            // Hard-coded instead of returning InSync, so a new state needs this number raised, a
            // constant added and its text appended in the same order.
            return 2;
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
