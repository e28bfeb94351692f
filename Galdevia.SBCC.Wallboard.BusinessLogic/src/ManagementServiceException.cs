using System;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// A failed call of the wallboard to the management service.
    /// </summary>
    public class ManagementServiceException : WallboardException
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
