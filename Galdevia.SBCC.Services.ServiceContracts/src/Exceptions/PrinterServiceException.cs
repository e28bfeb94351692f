/*
 * Exception type for printer service failures; each constructor forwards to ServiceExceptionBase,
 * so a handler for the base type also catches this one.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.SBCC.Services.ServiceContracts.Exceptions
{
    [Serializable]
    public sealed class PrinterServiceException : ServiceExceptionBase
    {
        public PrinterServiceException(string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        public PrinterServiceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Called during deserialization; public here, while the matching base constructor is
        /// protected.
        /// </summary>
        public PrinterServiceException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }

        public PrinterServiceException()
        {
        }

    }
}
