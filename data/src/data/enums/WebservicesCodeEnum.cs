/*
 * Defines a WebServices error-code enum on top of SSIEnum: integer constants 0 to 23 name the
 * codes, and a static table gives each code its text. The static constructor fills the table once,
 * getStringRepresentations hands out that table, and getLastValue reports the highest code, 23. A
 * code's text is found by using its value as the table index, so constants and strings must stay
 * in the same order.
 */
using data.basictypes;

namespace data.enums
{
    /**
     * Class representing enum values for a WebServices error code
     */
    public class WebservicesCodeEnum : SSIEnum {
        private const long                serialVersionUID              = 1L;
        /// <summary>
        /// Code 0 is the placeholder and matches "Invalid" at index 0 of the table; real error
        /// codes start at 1.
        /// </summary>
        public const int                  TYPE_INVALID                  = 0;
        public const int                  INVALID_SESSION_DIR           = 1;
        public const int                  INVALID_INVENTORY_FILE        = 2;
        public const int                  FAILED_INVENTORY_COMPARISON   = 3;
        public const int                  FAILED_INVENTORY_PARSE        = 4;
        public const int                  FAILED_INVENTORY_READONLY     = 5;
        public const int                  FAILED_INVENTORY_NOSPACE      = 6;
        public const int                  FAILED_INVENTORY_NOTFOUND     = 7;
        public const int                  FAILED_INVENTORY_TIMEOUT      = 8;
        public const int                  FAILED_INVENTORY_ACCESSDENIED = 9;
        public const int                  FAILED_INVENTORY_GENERALERROR = 10;
        public const int                  FAILED_INVENTORY_UNKNOWNERROR = 11;
        /// <summary>
        /// Codes 12 to 22 cover data-file retrieval and writing, following the inventory-file codes
        /// 2 to 11.
        /// </summary>
        public const int                  FAILED_FILE_INVALIDDIR        = 12;
        public const int                  FAILED_FILE_CREATEDIR         = 13;
        public const int                  FAILED_FILE_MATCHSIZE         = 14;
        public const int                  FAILED_FILE_MATCHCRC          = 15;
        public const int                  FAILED_FILE_TIMEOUT           = 16;
        public const int                  FAILED_FILE_RETRIEVE          = 17;
        public const int                  FAILED_FILE_UNKNOWNERROR      = 18;
        public const int                  FAILED_FILE_NOTFOUND          = 19;
        public const int                  FAILED_FILE_READONLY          = 20;
        public const int                  FAILED_FILE_NOSPACE           = 21;
        public const int                  FAILED_FILE_ACCESSDENIED      = 22;
        /// <summary>
        /// This is the highest code; a code added after it needs a string appended to the table and
        /// getLastValue changed to return the new constant.
        /// </summary>
        public const int                  FAILED_STAGING_LIVE           = 23;

        /// <summary>
        /// Shared by all instances and indexed by code value, so FAILED_FILE_MATCHCRC, 15, reads
        /// "Failed to match file crc: ".
        /// </summary>
        private static readonly string[]  stringRepresentation;

        static WebservicesCodeEnum() {
            // The 24 entries run from index 0 to 23 in the same order as the constants; every
            // entry after "Invalid" ends with a colon and a space.
            stringRepresentation = new string[] { "Invalid", "Invalid session dir: ", "Invalid inventory file: ",
                    "Failed to compare inventory contents: ", "Failed to parse inventory file: ",
                    "Failed to write inventory file readonly local SD card: ",
                    "Failed to write inventory file no space local SD card: ",
                    "Failed to retrieve inventory file not found on server: ",
                    "Failed to retrieve inventory file connection timeout: ",
                    "Failed to retrieve inventory file access denied on server: ",
                    "Failed to retrieve inventory file general error: ",
                    "Failed to retrieve inventory file unknown error: ", "Failed to retrieve data file invalid directory: ",
                    "Failed to create data directory: ", "Failed to match file size: ", "Failed to match file crc: ",
                    "Failed to retrieve file connection timeout: ", "Failed to retrieve file error: ",
                    "Failed to retrieve file unknown error: ", "Failed to retrieve file not found: ",
                    "Failed to write file readonly local SD card: ",
                    "Failed to write file no space local SD card: ",
                    "Failed to retrieve file access denied on server: ", "Failed to make staging live: " };
        }

        /**
         * Default Constructor
         */
        public WebservicesCodeEnum() : base() {
        }

        /**
         * Constructor with cardinal value
         * 
         * @param value
         */
        public WebservicesCodeEnum(Cardinal value) : base(value) {
        }

        /**
         * Determine the last valid literal value for the enum
         * 
         * @return last literal value in the enum
         */
        public override int getLastValue() {
            // Returning the constant rather than a literal keeps this tied to the value of
            // FAILED_STAGING_LIVE, 23.
            return FAILED_STAGING_LIVE;
        }

        /**
         * Get the array of String containing all string representations
         * 
         * @return array of String containing the string representations
         */
        public override string[] getStringRepresentations() {
            // Returns the shared array itself, so a change a caller makes to any element is seen
            // by every instance.
            return stringRepresentation;
        }

    }
}
