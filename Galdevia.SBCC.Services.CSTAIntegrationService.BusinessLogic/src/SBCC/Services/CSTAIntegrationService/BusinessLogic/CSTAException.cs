/*
 * Defines the exception type that the CSTA integration code throws. Besides the usual message and
 * inner-exception constructors, it can carry a separate error string that callers read through
 * Error.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic
{
    [Serializable]
    public class CSTAException : Exception
    {
        private readonly string sError;        

        public CSTAException() { }

        public CSTAException(string message) : base(message) {}
        /// <summary>
        /// Only this constructor sets the text returned by Error. Every other constructor leaves
        /// Error null, and so does a deserialized instance, because GetObjectData stores only the
        /// base fields.
        /// </summary>
        public CSTAException(string message, string error) : base(message)
        {
            sError = error;
        }

        public CSTAException(string message, Exception innerException) : base(message, innerException) { } 
        protected CSTAException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public string Error
        {
            get { return sError; }
        }

        #region Serialization/Deserialization

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        #endregion
    }
}
