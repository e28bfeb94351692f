/*
 * Defines the exception type for call-mapping errors; besides the standard message and
 * inner-exception forms, it carries a Suppress flag that the raising code can set for its handlers
 * to check.
 */
using System;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class CallMappingException : Exception
    {
        /// <summary>
        /// Starts false, and only the (message, suppress) constructor or the Suppress setter
        /// changes it, so the other constructors always leave it false.
        /// </summary>
        private bool m_suppress;

        public CallMappingException()
            : base()
        {
        }

        public CallMappingException(string message)
            : base(message)
        {
        }

        public CallMappingException(string message, bool suppress)
            : base(message)
        {
            m_suppress = suppress;
        }

        public CallMappingException(string message, Exception ex)
            : base(message, ex)
        {
        }

        public bool Suppress
        {
            get
            {
                return m_suppress;
            }
            set
            {
                m_suppress = value;
            }
        }
    }
}
