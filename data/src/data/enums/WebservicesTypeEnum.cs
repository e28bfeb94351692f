using data.basictypes;

namespace data.enums
{
    /**
     * Class representing enum values for a WebServices error type
     */
    public class WebservicesTypeEnum : SSIEnum {
        private const long                serialVersionUID = 1L;
        public const int                  TYPE_INVALID     = 0;
        public const int                  SESSION_ERROR    = 1;
        public const int                  INVENTORY_FILE_ERROR = 2;
        public const int                  GET_FILE_ERROR = 3;
        public const int                  STAGING_LIVE_ERROR = 4;
        /// <summary>
        /// Indexed by type value from 0 to 4. Every text except "Invalid" at slot 0 (TYPE_INVALID)
        /// starts with "UWS:".
        /// </summary>
        private static readonly string[]  stringRepresentation;

        static WebservicesTypeEnum() {
            stringRepresentation    = new string[] { "Invalid", "UWS:Session setup error", "UWS:Fetch inventory file error",
                    "UWS:Fetch data files error", "UWS:Make staging live error" };
        }

        /**
         * Default Constructor
         */
        public WebservicesTypeEnum() : base() {
        }

        /**
         * Constructor with cardinal value
         * 
         * @param value
         */
        public WebservicesTypeEnum(Cardinal value) : base(value) {
        }

        /**
         * Determine the last valid literal value for the enum
         * 
         * @return last literal value in the enum
         */
        public override int getLastValue() {
            // A type appended after STAGING_LIVE_ERROR must be returned here and given a text at
            // its own index.
            return STAGING_LIVE_ERROR; 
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
