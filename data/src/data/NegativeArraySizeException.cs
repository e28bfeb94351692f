/*
 * Exception with an optional message, thrown by Identifier's text constructor when the piece count
 * is negative.
 */
using System;

namespace data
{
    public class NegativeArraySizeException : Exception
    {
        public NegativeArraySizeException()
        {
        }

        public NegativeArraySizeException(String message)
            : base(message)
        {
        }
    }
}
