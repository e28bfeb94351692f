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
