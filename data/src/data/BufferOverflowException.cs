using System;

namespace data
{
    /// <summary>
    /// Thrown when a write needs more room than remaining() allows.
    /// </summary>
    public class BufferOverflowException : Exception
    {
        public BufferOverflowException()
        {
        }
    }
}

namespace data
{
    /// <summary>Raised on a write to a read-only buffer.</summary>
    public class ReadOnlyBufferException : System.Exception
    {
        public ReadOnlyBufferException()
        {
        }
    }

    /// <summary>Raised on a reset of a buffer whose mark is not set.</summary>
    public class InvalidMarkException : System.Exception
    {
        public InvalidMarkException()
        {
        }
    }
}
