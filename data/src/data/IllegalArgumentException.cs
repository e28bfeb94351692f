/*
 * Plain exception type that carries only an optional message.
 */
using System;

namespace data
{
    public class IllegalArgumentException : Exception
    {
        public IllegalArgumentException()
        {
        }

        public IllegalArgumentException(String message)
            : base(message)
        {
        }
    }
}
