/*
 * Exception derived from SystemException, with the usual message and inner-exception constructors,
 * marked serializable and COM-visible.
 */
using System;

namespace Galdevia.Sbcc.DataAnalyser
{
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ReconnectionExceededException : SystemException
    {
        public ReconnectionExceededException()
            : base()
        {
        }

        public ReconnectionExceededException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Used by serialization to rebuild the exception from stored data.
        /// </summary>
        protected ReconnectionExceededException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        public ReconnectionExceededException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
