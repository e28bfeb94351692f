/*
 * Exception type for management service failures; like the other service exceptions it derives
 * from ServiceExceptionBase and passes every constructor's arguments straight to it.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    [Serializable]
    public sealed class ManagementServiceException : ServiceExceptionBase
    {
        public ManagementServiceException(string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// For failures with no underlying exception to wrap; InnerException stays null.
        /// </summary>
        public ManagementServiceException(string message)
            : base(message)
        {
        }

        public ManagementServiceException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }

        public ManagementServiceException()
        {
        }

    }
}
