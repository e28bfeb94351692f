/*
 * Defines a subtype of CallMappingException for management-service errors; it adds no members and
 * never sets Suppress, so that flag stays false unless a caller changes it.
 */
using System;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class ManagementServiceException : CallMappingException
    {
        public ManagementServiceException()
            : base()
        {
        }

        public ManagementServiceException(string message)
            : base(message)
        {
        }

        public ManagementServiceException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
