using System;
using data.basictypes;

namespace data.enums
{
    /// <summary>
    /// Results run from 1 (SUCCESS) to 4, and 0 displays "Invalid".
    /// </summary>
    public class CommandResultEnum : SSIEnum
    {
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int BAD_VALUE = 5;
		public const int NO_RESOURCES = 6;


        private const long serialVersionUID = 1L;
        public const int SUCCESS = 1;
        public const int COMMAND_UNAVAILABLE = 2;
        public const int CONFLICTING_INTERVAL = 3;
        public const int INSUFFICIENT_RIGHTS = 4;

        public CommandResultEnum() : base() {}
        
        public CommandResultEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// The index must equal the result code. Display text uses spaced words rather than the
        /// constant names.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
            "Invalid", // 0
            "Success", // 1
            "Command unavailable", // 2
            "Conflicting interval", // 3
            "Insufficient rights"// 4
        };

        /// <summary>
        /// This equals the last table index, 4.
        /// </summary>
        override public int getLastValue()
        {
            return INSUFFICIENT_RIGHTS;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
