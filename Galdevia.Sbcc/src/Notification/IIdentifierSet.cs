using Galdevia.Sbcc.Notification;

namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    ///   IIdentifierSet is the definition of the class of common methods and 
    ///   properties that allow access to the stored information regarding the
    ///   identified set of devices.
    /// </summary>
    public interface IIdentifierSet
    {
        /// <summary>
        /// The two ends of a call. Changed reports whether either of them has been updated.
        /// </summary>
        IBaseNotification InitiatingDevice { get; }
        IBaseNotification ReceivingDevice { get; }
        /// <summary>
        /// Read only; the implementing class sets it.
        /// </summary>
        bool Changed { get; }
    }
}
