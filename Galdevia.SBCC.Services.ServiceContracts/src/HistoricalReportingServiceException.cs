/*
 * Exception type for historical reporting service failures, a sealed subclass of
 * ServiceExceptionBase with no state of its own, so it carries only a message and an optional
 * inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    [Serializable]
    public sealed class HistoricalReportingServiceException : ServiceExceptionBase
    {
        public HistoricalReportingServiceException(string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        public HistoricalReportingServiceException(string message)
            : base(message)
        {
        }

        public HistoricalReportingServiceException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Leaves the message to the default supplied by the base exception types.
        /// </summary>
        public HistoricalReportingServiceException()
        {
        }

    }
}
