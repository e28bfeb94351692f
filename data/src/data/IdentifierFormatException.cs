/*
 * Exception Identifier throws when text, an int array or decoded bits do not form a valid
 * identifier.
 */
using System;

namespace data
{
    public class IdentifierFormatException : Exception
    {
        private const long serialVersionUID = 8233837042830072356L;

        public IdentifierFormatException()
        {
        }

        public IdentifierFormatException(String message)
            : base(message)
        {
        }
    }
}
