/*
 * Exception type for CSTA integration service failures; deriving from ServiceExceptionBase lets
 * callers catch it alone or together with the other service exceptions.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    [Serializable]
    public sealed class CSTAIntegrationServiceException : ServiceExceptionBase
    {
        /// <summary>
        /// Keeps the wrapped exception as InnerException so the underlying cause and its stack
        /// trace survive.
        /// </summary>
        public CSTAIntegrationServiceException(string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        public CSTAIntegrationServiceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data; together with the Serializable attribute it
        /// lets the exception cross a serialization boundary.
        /// </summary>
        public CSTAIntegrationServiceException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }

        public CSTAIntegrationServiceException()
        {
        }

    }
}
