using Galdevia.Sbcc.Notification;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This interface handles the ARS entries of a switch.
    /// </summary>
    public interface IARSHandler
    {
        #region Methods

        /// <summary>
        /// This method is used to retrieve the number of ARS objects in this IARSHandler instance.
        /// </summary>
        int Count { get;}


        /// <summary>
        /// Returns the ARS notification at the given index. Valid indexes run from zero to Count
        /// minus one.
        /// </summary>
        IARSNotification ARSNotifications(int i);

        string RetrieveARSIdentifier(int switchIdentifier, string ArsSlot);

        /// <summary>
        /// Adds a slot for the switch and returns its identifier, which matches what
        /// RetrieveARSIdentifier returns.
        /// </summary>
        string AddArsSlot(int switchIdentifier, string ArsSlot);

        #endregion Methods
    }
}
