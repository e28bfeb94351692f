/*
 * Common base for the service exceptions shown here, derived from ApplicationException so one
 * handler can catch them all; it adds no fields and only forwards its constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    [Serializable]
    public class ServiceExceptionBase : ApplicationException
    {
        public ServiceExceptionBase(string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        public ServiceExceptionBase(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Protected so subclasses can chain their own deserialization constructors to it; the base
        /// exception types restore the message and inner exception.
        /// </summary>
        protected ServiceExceptionBase(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }

        public ServiceExceptionBase()
        {
        }
    }
}
