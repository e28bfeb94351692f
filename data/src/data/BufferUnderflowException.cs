/*
 * Signals a read beyond the limit, thrown by Buffer.checkForUnderflow.
 */
using System;

namespace data
{
    public class BufferUnderflowException : Exception
    {
        public BufferUnderflowException()
        {
        }
    }
}
