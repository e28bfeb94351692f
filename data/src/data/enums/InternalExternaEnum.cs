/*
 * Maps codes 1 to 3 for internal, external and tone to display names for the SSIEnum base.
 * getLastValue returns TONE, 3, which is the last index of the table.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class InternalExternaEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int INTERNAL = 1;
        public const int EXTERNAL = 2;
        public const int TONE = 3;

        public InternalExternaEnum() : base() {}
        
        public InternalExternaEnum(Cardinal type) : base(type) {}

        /// <summary>
        /// Declared without an access modifier, so in C# it is private by default, like the
        /// explicitly private tables of the other classes.
        /// </summary>
        static readonly System.String[] stringRepresentation = {
			/*  0 */	"Invalid", 
			/*  1 */	"Internal", 
			/*  2 */	"External", 
			/*  3 */	"Tone"
        };

        override public int getLastValue()
        {
            return TONE;
        }
        
        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    }
}
