using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Success Code functions.
    /// </summary>
    [Flags]
    public enum ScheduledReportSuccessCode
    {
        /// <summary>
        /// Sets the Success.
        /// </summary>
        Success = 0,
        /// <summary>
        /// Sets the ProcessingFailed.
        /// </summary>
        ProcessingFailed = 1,
        /// <summary>
        /// Sets the PrintFailed.
        /// </summary>
        PrintFailed = 2,
        /// <summary>
        /// Sets the EmailFailed.
        /// </summary>
        EmailFailed = 4,
        /// <summary>
        /// Sets the ViewingFailed.
        /// </summary>
        ViewingFailed = 8,
        /// <summary>
        /// Sets the ViewingCancelled.
        /// </summary>
        ViewingCancelled = 16,
        /// <summary>
        /// Sets the ProcessingTimeout.
        /// </summary>
        ProcessingTimeout = 32,
        /// <summary>
        /// Sets the ViewingTimeout.
        /// </summary>
        ViewingTimeout = 64,
        /// <summary>
        /// Sets the InstantMessageFailed
        /// </summary>
        InstantMessageFailed = 128,
        /// <summary>
        /// Sets the ScheduledMessageFailed
        /// </summary>
        ScheduledMessageFailed = 256
    }
}
